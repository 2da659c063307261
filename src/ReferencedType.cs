namespace alleBex
{
    /// <summary>
    /// A connector end of a run and the stretch along the run that it covers.
    /// </summary>
    internal sealed class ReferencedType
    {
        public ReferencedType(ConnectorEnd connectorEnd, double start, double end)
        {
            ConnectorEnd = connectorEnd;
            Start = start;
            End = end;
        }

        public ConnectorEnd ConnectorEnd { get; }

        public double Start { get; }

        public double End { get; }

        /// <summary>
        /// True when the position along the run lies in the stretch, ends included.
        /// </summary>
        public bool IsXPointWithin(double point) => point >= Start && point <= End;
    }
}
