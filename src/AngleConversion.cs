namespace alleBex
{
    internal static class AngleConversion
    {
        internal static UnitTypeMap Create() => UnitTypeMap.Angle;
    }
}
