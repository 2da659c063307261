namespace alleBex
{
    internal static class SelfInstanceHolder1154
    {
        internal static void Invoke(LevelOffsetAssigner assigner, bool value) => assigner.TransformToZero = value;
    }
}
