using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder06410
    {
        internal static GeometryElement Invoke(Element element, Options options) => element.get_Geometry(options);
        internal static GeometryElement GetGeometry(Element element, Options options) => element.get_Geometry(options);
    }
}
