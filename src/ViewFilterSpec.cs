namespace alleBex
{
    internal sealed class ViewFilterSpec
    {
    }
}
