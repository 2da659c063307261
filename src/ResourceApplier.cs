using System.ComponentModel;

namespace alleBex
{
    internal static class ResourceApplier
    {
        internal static void Apply(ComponentResourceManager resources, object value, string objectName) => resources.ApplyResources(value, objectName);
    }
}
