using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolderFifth
    {
        internal static XYZ Invoke(Arc arc) => arc.Center;
    }
}
