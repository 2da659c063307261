using System.IO;
using System.Reflection;

namespace alleBex
{
    internal static class ResourceLoader
    {
        internal static Stream GetResourceStream(string typeName, string name) => Assembly.GetExecutingAssembly().GetManifestResourceStream(string.Concat(typeName, name));
    }
}
