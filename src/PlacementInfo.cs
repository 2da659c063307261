namespace alleBex
{
    internal sealed class PlacementInfo
    {
    }
}
