namespace alleBex
{
    internal sealed class SharedParameterSpec
    {
    }
}
