using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A straight stretch of a run's path, along its line.
    /// </summary>
    internal sealed class PushEntry : WireSegment
    {
        public PushEntry(int id, int segmentId, Line line, RouteDirection direction)
            : base(id, segmentId, null)
        {
            Line = line;
            Direction = direction;
        }

        internal Line Line { get; private set; }

        internal RouteDirection Direction { get; }

        public override double Length => Line.Length;

        internal override XYZ GetPoint(int id)
        {
            return Line.GetEndPoint(id < 2 ? 0 : 1);
        }

        /// <summary>
        /// The line is kept as it was made; there is nothing to refresh.
        /// </summary>
        internal override void Update()
        {
        }

        /// <summary>
        /// Takes in the stretch that follows this one: the line runs on to that stretch's end.
        /// </summary>
        internal void Merge(PushEntry next)
        {
            Line = Line.CreateBound(Line.GetEndPoint(0), next.Line.GetEndPoint(1));
            NextSegment = next.NextSegment;
        }
    }
}
