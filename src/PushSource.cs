using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The stretch of a run's path that leads into an element of the run: its line and the element.
    /// </summary>
    internal sealed class PushSource : CurveBase
    {
        public PushSource(int id, int segmentId, Line line, ElementInfo element)
            : base(id, segmentId, element?.Instance)
        {
            Line = line;
            ElementInfo = element;
        }

        internal Line Line { get; }

        internal ElementInfo ElementInfo { get; }

        public override double Length => Line.Length;

        internal override IEnumerable<Endpoint> Endpoints
        {
            get
            {
                yield return new Endpoint(PreviousSegment, Line.Direction.Negate());
                yield return new Endpoint(NextSegment, Line.Direction);
            }
        }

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
    }
}
