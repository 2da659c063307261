using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PickerViewAccessor
    {
        internal static View Invoke(ViewPointPicker picker) => picker.View;
    }
}
