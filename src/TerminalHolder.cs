using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TerminalHolder
    {
        internal static readonly Connector Terminal = null;
    }
}
