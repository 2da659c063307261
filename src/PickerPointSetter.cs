using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PickerPointSetter
    {
        internal static void Invoke(MepPartSnapper picker, XYZ point) => picker.ClickedPoint = point;
    }
}
