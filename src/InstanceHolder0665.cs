using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class InstanceHolder0665
    {
        internal static void Invoke(ParameterPushRunData run, string id) => run.Id = id;
    }
}
