using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstancePosition
    {
        internal static XYZ Invoke(Instance instance) => instance.GetTransform().Origin;
    }
}
