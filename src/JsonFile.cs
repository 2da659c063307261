using System.IO;
using Newtonsoft.Json;

namespace alleBex
{
    internal static class JsonFile
    {
        internal static void Save<T>(T value, string path) => File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));
        internal static string Serialize<T>(T value) => JsonConvert.SerializeObject(value, Formatting.Indented);
    }
}
