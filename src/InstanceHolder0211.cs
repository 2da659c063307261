using System.Diagnostics;

namespace alleBex
{
    internal static class InstanceHolder0211
    {
        internal static void Invoke(ElementPropertiesBase properties, Stopwatch stopwatch) => properties.Stopwatch = stopwatch;
    }
}
