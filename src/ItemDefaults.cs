namespace alleBex
{
    internal static class ItemDefaults
    {
        internal static readonly ComItem Value = null;
    }
}
