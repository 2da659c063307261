namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class Keel
    {
        internal static UnitTypeMap Get() => default(UnitTypeMap);
    }
}
