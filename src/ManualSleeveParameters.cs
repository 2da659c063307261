namespace alleBex
{
    internal sealed class ManualSleeveParameters
    {
    }
}
