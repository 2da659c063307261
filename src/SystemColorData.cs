namespace alleBex
{
    internal sealed class SystemColorData
    {
    }
}
