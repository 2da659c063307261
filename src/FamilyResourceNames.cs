namespace alleBex
{
    // The first commit hides these values; they are not recovered: every key yields its type's default.
    internal static class FamilyResourceNames
    {
        internal static string GetFamilyName(ElementRecord record, bool withExtension) => "";
    }
}
