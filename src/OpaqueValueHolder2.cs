namespace alleBex
{
    internal static class OpaqueValueHolder2
    {
        internal static readonly FabricationJoiner Value = null;
    }
}
