using System.IO;

namespace alleBex
{
    internal static class Holder032
    {
        internal static string Get(string path, string name) => Path.Combine(path, name);
        internal static string GetCompanyRegistryContainer(string path, string name) => Path.Combine(path, name);
    }
}
