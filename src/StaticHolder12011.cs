using System.IO;

namespace alleBex
{
    internal static class StaticHolder12011
    {
        internal static DirectoryInfo Get(string path) => Directory.CreateDirectory(path);
        internal static DirectoryInfo Invoke(string path) => Directory.CreateDirectory(path);
    }
}
