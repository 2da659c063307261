using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The path of the file the family was loaded from, as its family document names it; null
        /// for a family that cannot be edited.
        /// </summary>
        public static string GetFamilyFilePath(this Family family)
        {
            if (!family.IsEditable)
            {
                return null;
            }
            Document familyDocument = family.Document.EditFamily(family);
            try
            {
                return familyDocument.PathName;
            }
            finally
            {
                familyDocument.Close(false);
            }
        }
    }
}
