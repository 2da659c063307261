using System.IO;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.SystemFamilies
{
    internal static class ConfigurationFile
    {
        /// <summary>
        /// Whether the file reads as a system type configuration; a missing file counts as valid
        /// only when it is not required.
        /// </summary>
        internal static bool IsValid(string path, bool required)
        {
            if (!File.Exists(path))
            {
                return !required;
            }
            try
            {
                return JsonConvert.DeserializeObject<SystemTypeConfiguration>(File.ReadAllText(path)) != null;
            }
            catch (JsonException)
            {
                return false;
            }
        }
    }
}
