namespace alleBex
{
    internal static class StaticHolder0094
    {
        internal static double Invoke(LevelOffsetAssigner assigner) => assigner.OffsetFromGround;
    }
}
