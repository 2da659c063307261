namespace alleBex
{
    internal static class SelfInstanceHolder048
    {
        internal static void Invoke(LevelOffsetAssigner assigner, double offset) => assigner.OffsetFromLevel = offset;
    }
}
