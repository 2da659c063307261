using System.IO;

namespace alleBex
{
    internal static class FileWriterHolder
    {
        internal static void Invoke(string path, string contents) => File.WriteAllText(path, contents);
    }
}
