using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class ConnectorFilterSlotHolder
    {
        internal static readonly Func<Connector, bool> ConnectorFilter = null;
    }
}
