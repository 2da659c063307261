using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class StaticHolder717
    {
        internal static Guid Apply(Schema schema) => schema.GUID;
    }
}
