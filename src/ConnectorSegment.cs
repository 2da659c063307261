namespace alleBex
{
    internal static class ConnectorSegment
    {
        internal static LineSegment Invoke(ConnectorEnd end) => end.Segment;
    }
}
