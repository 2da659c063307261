using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex
{
    internal static class ResourceLoader2
    {
        /// <summary>
        /// Opens the embedded resource with this manifest name, or else the first whose name
        /// contains it; null when there is none.
        /// </summary>
        internal static Stream GetStream(Assembly assembly, string name)
        {
            string[] names = assembly.GetManifestResourceNames();
            string resourceName = names.FirstOrDefault(n => n == name)
                ?? (string.IsNullOrEmpty(name) ? null : names.FirstOrDefault(n => n.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0));
            return resourceName != null ? assembly.GetManifestResourceStream(resourceName) : null;
        }

        internal static Stream LoadStream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream OpenStream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream OpenResource(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream GetResourceStream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream GetResourceAsStream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream GetManifestStream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream GetEmbeddedFilestream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream GetEmbeddedResourceStream(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream Combine(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Stream Load(Assembly assembly, string name) => GetStream(assembly, name);

        internal static Image Load(Stream stream) => stream != null ? Image.FromStream(stream) : null;

        internal static Icon ToIcon(Stream stream) => new Icon(stream);

        internal static string ReadText(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        internal static string ReadToEnd(Stream stream) => ReadText(stream);

        /// <summary>
        /// A shallow copy of the item.
        /// </summary>
        internal static T Clone<T>(T item) =>
            item == null ? item : (T)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);

        /// <summary>
        /// Copies every readable property of TSource onto the writable one of the same name and a
        /// fitting type on TTarget.
        /// </summary>
        internal static void CopyProperties<TSource, TTarget>(TSource source, TTarget target)
        {
            foreach (PropertyInfo property in typeof(TSource).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                PropertyInfo targetProperty = typeof(TTarget).GetProperty(property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property.CanRead && property.GetIndexParameters().Length == 0 && targetProperty != null && targetProperty.CanWrite
                    && targetProperty.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    targetProperty.SetValue(target, property.GetValue(source));
                }
            }
        }

        /// <summary>
        /// One instance of each concrete T in the assembly that has a parameterless constructor.
        /// </summary>
        internal static IEnumerable<T> CreateInstances<T>(Assembly assembly) =>
            assembly.GetTypes()
                .Where(type => typeof(T).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                .Select(type => (T)Activator.CreateInstance(type, true))
                .ToArray();

        /// <summary>
        /// The values of TOwner's constants of type TValue.
        /// </summary>
        internal static IEnumerable<TValue> GetConstantValues<TOwner, TValue>() =>
            typeof(TOwner).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy)
                .Where(field => field.IsLiteral && field.FieldType == typeof(TValue))
                .Select(field => (TValue)field.GetRawConstantValue());

        /// <summary>
        /// A whole number, a number or, failing both, the text itself.
        /// </summary>
        internal static object ParseValue(string text)
        {
            if (int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int number))
            {
                return number;
            }
            if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double value))
            {
                return value;
            }
            return text;
        }
    }
}
