namespace alleBex
{
    internal static class ViewAccessor
    {
        internal static Autodesk.Revit.DB.View Get(ElementGeometry geometry) => geometry.View;
    }
}
