using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder312
    {
        internal static List<(bool, Element[], Element[])> Get() => new List<(bool, Element[], Element[])>();
    }
}
