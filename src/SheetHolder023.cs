using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SheetHolder023
    {
        internal static SketchPlane Get(Document document, Reference reference) => SketchPlane.Create(document, reference);
    }
}
