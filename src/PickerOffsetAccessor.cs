using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PickerOffsetAccessor
    {
        internal static XYZ Invoke(MepPartSnapper picker) => picker.Offset;
    }
}
