namespace alleBex.Core.Revit.FamilyBrowser
{
    internal static class ContentLibraryStorage
    {
        /// <summary>
        /// Writes the content library to the file as JSON.
        /// </summary>
        internal static void Save(ContentLibraryData library, string file) => JsonFile.Save(library, file);
    }
}
