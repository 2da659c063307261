namespace alleBex
{
    internal static class ConstantHolderD
    {
        internal static ConduitRouter.DelegateCache Call() => new ConduitRouter.DelegateCache();
    }
}
