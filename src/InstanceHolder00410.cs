using System.Diagnostics;

namespace alleBex
{
    internal static class InstanceHolder00410
    {
        internal static void Call(string path) => Process.Start(path)?.Dispose();
    }
}
