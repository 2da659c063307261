namespace alleBex
{
    internal static class UnitTypeMapCast
    {
        internal static UnitTypeMap? As(object obj) => obj as UnitTypeMap?;
    }
}
