using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    internal static class SingletonHolder0615
    {
        private static readonly SystemTypeConfiguration Instance = new SystemTypeConfiguration();

        internal static SystemTypeConfiguration GetInstance() => Instance;

        internal static SystemTypeConfiguration Invoke() => Instance;

        internal static SystemTypeConfiguration Create() => Instance;

        internal static SystemTypeConfiguration Get() => Instance;
    }
}
