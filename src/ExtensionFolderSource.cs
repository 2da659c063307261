using System.IO;

namespace alleBex
{
    internal static class ExtensionFolderSource
    {
        internal static string Invoke(string path) => Path.GetDirectoryName(path);
    }
}
