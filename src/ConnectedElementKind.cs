namespace alleBex
{
    internal enum ConnectedElementKind
    {
        Connected
    }
}
