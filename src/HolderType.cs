namespace alleBex
{
    /// <summary>
    /// A value that HolderCaster casts to; nothing reads its members.
    /// </summary>
    internal sealed class HolderType
    {
    }
}
