using System.IO;

namespace alleBex
{
    internal static class InstanceHolder06010
    {
        internal static bool Get(string path) => Directory.Exists(path);
        internal static bool Invoke(string path) => Directory.Exists(path);
    }
}
