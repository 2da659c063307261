using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Load options that take a family found in the project over, with its parameter values.
    /// </summary>
    internal static class FamilyLoadOptionsHolder
    {
        internal static IFamilyLoadOptions FamilyLoadOptions { get; } = new OverwriteOptions();

        private sealed class OverwriteOptions : IFamilyLoadOptions
        {
            public bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues)
            {
                overwriteParameterValues = true;
                return true;
            }

            public bool OnSharedFamilyFound(Family sharedFamily, bool familyInUse, out FamilySource source, out bool overwriteParameterValues)
            {
                source = FamilySource.Family;
                overwriteParameterValues = true;
                return true;
            }
        }
    }
}
