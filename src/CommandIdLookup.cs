using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class CommandIdLookup
    {
        internal static RevitCommandId Get(string name) => RevitCommandId.LookupCommandId(name);
    }
}
