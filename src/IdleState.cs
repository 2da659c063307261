using System.Collections.Generic;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class IdleState
    {
        internal static string Call(ref KeyValuePair<string, ConduitSizes> size) => size.Key;
    }
}
