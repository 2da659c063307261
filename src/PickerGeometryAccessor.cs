namespace alleBex
{
    internal static class PickerGeometryAccessor
    {
        internal static MepPartSnapper.ReferenceGeometry Invoke(MepPartSnapper picker) => picker.Geometry;
    }
}
