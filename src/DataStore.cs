using System.Drawing;
using System.IO;
using System.Reflection;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Reads the resources embedded in the add-in and keeps configuration instances.
    /// </summary>
    internal static class DataStore
    {
        /// <summary>
        /// The embedded resource of the given name; null for a name that is not there, and for an
        /// empty (hidden) name.
        /// </summary>
        internal static Stream GetResource(Assembly assembly, string name)
        {
            return string.IsNullOrEmpty(name) ? null : assembly.GetManifestResourceStream(name);
        }

        internal static Bitmap ToBitmap(Stream stream)
        {
            return stream == null ? null : new Bitmap(stream);
        }

        /// <summary>
        /// Keeps the instance as the one current configuration of its data type.
        /// </summary>
        internal static void Configure<TData, TValue>(ConfigurationResult cache, TValue value) where TValue : TData
        {
            cache.Value = value;
        }
    }
}
