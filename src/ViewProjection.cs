namespace alleBex
{
    internal sealed class ViewProjection
    {
    }
}
