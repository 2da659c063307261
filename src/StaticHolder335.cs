using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder335
    {
        internal static Document Get(SpoolCommandBase command) => command.ActiveDocument;
    }
}
