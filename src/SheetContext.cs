using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class SheetContext
    {
        public ViewSheet Sheet;

        internal ElementId GetSheetId(ElementId id) => Sheet.Id;
    }
}
