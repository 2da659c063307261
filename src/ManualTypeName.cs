namespace alleBex
{
    internal static class ManualTypeName
    {
        internal static string Invoke(ManualSleeveParameters parameters) => parameters.TypeName;
    }
}
