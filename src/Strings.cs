namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class Strings
    {
        internal static string BoxOutAssociationMethod_Description_Automatic => "";

        internal static string BoxOutAssociationMethod_Description_Manual => "";

        internal static string NameLabelFormat => "";

        internal static string DescriptionLabelFormat => "";

        internal static string StartingPointNumberUnavailable => "";

        internal static string PlacementOfGridRequiresDirectionSelectionOnFamilyToBePlacedT() => "";
    }
}
