using System.Diagnostics;

namespace alleBex
{
    internal static class InstanceHolder125
    {
        internal static Stopwatch Invoke(ElementPropertiesBase properties) => properties.Stopwatch;
    }
}
