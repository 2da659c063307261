using System.IO;

namespace alleBex
{
    internal static class FamilyFileCheck
    {
        internal static bool IsMissing(string path) => !File.Exists(path);
    }
}
