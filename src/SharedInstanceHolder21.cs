namespace alleBex
{
    internal static class SharedInstanceHolder21
    {
        internal static bool Invoke(LevelOffsetAssigner assigner) => assigner.IsLevelAndOffsetReadOnly;
    }
}
