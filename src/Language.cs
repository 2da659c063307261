namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class Language
    {
        internal static string RunAlignment => "";

        internal static string AlignAndSpaceRunsWithMultipleSelections => "";

        internal static string AvailabilityRunAlignment => "";

        internal static string OperationCanceled => "";

        internal static string PickSpacingReferenceElement => "";

        internal static string PickAlignmentReferenceElement => "";

        internal static string PickRunElements => "";

        internal static string NoElementsSelected => "";

        internal static string InvalidRunSelection => "";

        internal static string PickAlignmentEdge => "";

        internal static string EdgeMustBeHorizontal => "";

        internal static string PickReferencePlane => "";

        internal static string SpacingConfigurationMissing => "";
    }
}
