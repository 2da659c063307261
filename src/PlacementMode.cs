namespace alleBex
{
    public enum PlacementMode
    {
        Standard
    }
}
