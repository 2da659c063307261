namespace alleBex
{
    internal static class HarborHolder
    {
        internal static StorageSchema Get() => new StorageSchema();
    }
}
