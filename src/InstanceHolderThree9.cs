using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolderThree9
    {
        internal static XYZ Invoke(Arc arc) => arc.Normal;
    }
}
