using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceTransform
    {
        internal static Transform Invoke(Instance instance) => instance.GetTransform();
    }
}
