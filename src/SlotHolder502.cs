namespace alleBex
{
    internal static class SlotHolder502
    {
        internal static bool Invoke() => ElementPropertiesBase.IgnoreLimitations;
    }
}
