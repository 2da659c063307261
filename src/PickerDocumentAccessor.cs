using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PickerDocumentAccessor
    {
        internal static Document Invoke(ViewPointPicker picker) => picker.View.Document;
    }
}
