using System.Globalization;

namespace alleBex
{
    internal static class CultureInfoProvider
    {
        /// <summary>
        /// The folder under which the add-in's default family files lie.
        /// </summary>
        internal static string DefaultFamilyFileLocation => ActiveDocumentContext.ExtensionFolderPath;

        /// <summary>
        /// The culture that texts sent out of the add-in are written in.
        /// </summary>
        internal static CultureInfo Culture => CultureInfo.InvariantCulture;
    }
}
