using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class PostableCommandLookup
    {
        internal static RevitCommandId Get(PostableCommand command) => RevitCommandId.LookupPostableCommandId(command);
    }
}
