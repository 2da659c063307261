/*
 * Groups string constants that name the kinds of views; the struct holds no instance data.
 */
namespace alleBex
{
    internal struct ViewNames
    {
        public const string PartListView = "Part List";
        public const string SingleCategoryView = "Single Category";
        public const string ThreeDView = "3D View";
        /// <summary>
        /// Spelled with a lowercase d, unlike ThreeDView, so an ordinal comparison tells the two
        /// apart.
        /// </summary>
        public const string ThreeDOrthoView = "3d Ortho";
        public const string PlanView = "Plan View";
        public const string SectionView = "Section View";
        public const string ElevationView = "Elevation View";
    }
}
