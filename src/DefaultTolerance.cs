namespace alleBex
{
    internal static class DefaultTolerance
    {
        internal static UnitTypeMap Value => UnitTypeMap.Length;
        internal static UnitTypeMap Call() => UnitTypeMap.Length;
        internal static UnitTypeMap Create() => UnitTypeMap.Length;
    }
}
