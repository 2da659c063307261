namespace alleBex
{
    internal static class FernTrough
    {
        internal static AssemblyMessages.Channel Call() => AssemblyMessages.Channel.Default;
    }
}
