namespace alleBex
{
    internal static class Holder011
    {
        internal static void Invoke(LevelOffsetAssigner assigner, double offset) => assigner.OffsetFromGround = offset;
    }
}
