using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.SystemFamilies
{
    internal static class ReferenceLibrary
    {
        /// <summary>
        /// The folder of the reference data: the user's folder of the add-in.
        /// </summary>
        internal static string DirectoryPath => GlobalUserSettingsDataBase.DataFolder;
    }
}
