using System.IO;

namespace alleBex
{
    internal static class PathHolder
    {
        internal static string Invoke(string path) => Path.GetDirectoryName(path);
    }
}
