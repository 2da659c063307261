namespace alleBex
{
    internal static class CultureInfoProvider
    {
        /// <summary>
        /// The folder under which the add-in's default family files lie.
        /// </summary>
        internal static string DefaultFamilyFileLocation => ActiveDocumentContext.ExtensionFolderPath;
    }
}
