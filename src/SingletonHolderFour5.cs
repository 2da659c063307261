using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolderFour5
    {
        internal static string Get(ref KeyValuePair<string, ElementId> entry) => entry.Key;
    }
}
