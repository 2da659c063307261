using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder019
    {
        internal static List<Curve> Get() => new List<Curve>();
    }
}
