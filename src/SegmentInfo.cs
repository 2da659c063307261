namespace alleBex
{
    internal sealed class SegmentInfo
    {
    }
}
