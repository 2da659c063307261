using System;
using System.IO;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Settings of the user, kept across sessions and documents in a JSON file of the user's
    /// application data folder, one file a settings class.
    /// </summary>
    [Serializable]
    internal abstract class GlobalUserSettingsDataBase
    {
        /// <summary>
        /// The user's folder of the add-in, where user settings are kept as JSON files.
        /// </summary>
        internal static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), nameof(alleBex));

        internal static string GetFilePath<T>() where T : GlobalUserSettingsDataBase
        {
            return Path.Combine(DataFolder, typeof(T).Name + ".json");
        }

        /// <summary>
        /// The stored settings, or new ones when none are stored yet.
        /// </summary>
        internal static T Load<T>() where T : GlobalUserSettingsDataBase, new()
        {
            string path = GetFilePath<T>();
            if (!File.Exists(path))
            {
                return new T();
            }
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) ?? new T();
        }

        internal static void Save<T>(GlobalUserSettingsDataBase data) where T : GlobalUserSettingsDataBase
        {
            if (data == null)
            {
                return;
            }
            string path = GetFilePath<T>();
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject((T)data, Formatting.Indented));
        }
    }
}
