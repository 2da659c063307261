using System.IO;
using System.Reflection;

namespace alleBex.ExternalCommand
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class Resources
    {
        internal static string PlaceFamilyCommand_ButtonText => "";

        internal static string PlaceFamilyCommand_ToolTip => "";

        internal static string PlaceFamilyCommand_LongDescription => "";

        /// <summary>
        /// The assembly that holds the ribbon's images.
        /// </summary>
        internal static Assembly Ribbon => typeof(Resources).Assembly;

        internal static Stream GetAssemblyEmbeddedResourceStream(this Assembly assembly, string resourceName) => ResourceLoader2.GetStream(assembly, resourceName);
    }
}
