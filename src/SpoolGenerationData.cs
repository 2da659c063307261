namespace alleBex
{
    internal sealed class SpoolGenerationData
    {
    }
}
