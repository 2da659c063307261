namespace alleBex
{
    internal static class ConduitSpecCaster
    {
        internal static ElementPoint TryCastToConduitSpec(object obj) => obj as ElementPoint;
    }
}
