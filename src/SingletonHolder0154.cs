using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0154
    {
        internal static ViewType Invoke(View view) => view.ViewType;
    }
}
