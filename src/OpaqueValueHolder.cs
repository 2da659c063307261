namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class OpaqueValueHolder
    {
        internal static readonly bool Value = false;
    }
}
