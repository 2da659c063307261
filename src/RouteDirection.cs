namespace alleBex
{
    internal enum RouteDirection
    {
        Default,
        Horizontal
    }
}
