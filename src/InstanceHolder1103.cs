using System.IO;

namespace alleBex
{
    internal static class InstanceHolder1103
    {
        internal static string Call(string path) => path.TrimEnd(Path.DirectorySeparatorChar);
    }
}
