namespace alleBex
{
    internal static class RuntimeUtilities
    {
        /// <summary>
        /// The name and version of the Revit that runs the add-in.
        /// </summary>
        internal static string GetHostApplicationName() => ActiveDocumentContext.Document.Application.VersionName;
    }
}
