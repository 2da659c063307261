namespace alleBex
{
    internal static class ManualFamilyName
    {
        internal static string Invoke(ManualSleeveParameters parameters) => parameters.FamilyName;
    }
}
