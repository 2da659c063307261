using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Where a new section view is made, and of which view type.
    /// </summary>
    internal struct ViewSectionContext
    {
        public Document document;

        public ViewFamilyType familyType;
    }
}
