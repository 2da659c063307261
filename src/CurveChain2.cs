/*
 * Wraps an ordered list of wire segments as a read-only list with a bounding line from the first
 * segment's start to the last one's end. The link predicates read the PreviousSegment and
 * NextSegment recorded on the first and last segments to relate the chain to its surroundings and
 * to other chains. BuildPushResults lays each included parameter's runs out as evenly spaced U
 * positions, one result per parameter.
 */
namespace alleBex
{
    using System.Collections.Generic;

    using Autodesk.Revit.DB;

    using alleBex.Electrical.Revit.ParameterPush;

    using static System.Linq.Enumerable;

    internal sealed class CurveChain2 : IReadOnlyList<WireSegment>
    {
        private readonly IReadOnlyList<WireSegment> segments;

        private readonly Line line;

        public CurveChain2(IReadOnlyList<WireSegment> segments)
        {
            this.segments = segments;
            // Straight line between the chain's outer endpoints.
            this.line = Line.CreateBound(
                this.First().GetStartPoint(),
                this.Last().GetEndPoint());
            // A non-empty chain must carry a next segment on its first element and a previous
            // segment on its last, or construction fails.
            if (this.Count > 0)
            {
                if (this.First().NextSegment == null || this.Last().PreviousSegment == null)
                {
                    throw new System.ArgumentException("There is no target connector to base voltage drop calcualtions on.");
                }
            }
        }

        public WireSegment this[int index] => this.Segments[index];

        IReadOnlyList<WireSegment> Segments => this.segments;

        public int Count => this.Segments.Count;

        internal Line Line => this.line;

        /// <summary>
        /// End 0 is connected only when its previous segment exists and is not a secondary item;
        /// end 1 only needs a next segment; other values throw.
        /// </summary>
        internal bool IsEndConnected(int end)
        {
            switch (end)
            {
                case 0:
                    var first = this.First().PreviousSegment;
                    return (first == null ||
                                SecondaryItemCast.AsSecondaryItem(first) != null)
                        ? false
                        : true;
                case 1:
                    return this.Last().NextSegment != null;
                default:
                    throw new System.InvalidOperationException();
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.Segments.GetEnumerator();

        public IEnumerator<WireSegment> GetEnumerator() => this.Segments.GetEnumerator();

        internal ParameterPushResult[] BuildPushResults(IReadOnlyDictionary<string, alleBex.Electrical.Revit.ParameterPush.ParameterPushRunData> parameters, HashSet<string> includedParameters, UnitConverter converter)
        {
            List<ParameterPushResult> results = new List<ParameterPushResult>();
            Dictionary<string, UV[]> positionsByParameter = new Dictionary<string, UV[]>();
            // Every freshly placed parameter starts at minus half the widest segment length, so a
            // maximum of 10 puts the first run at U = -5.
            var maxLength = this.Max(segment => segment.GetLength(parameters, converter));
            for (int segmentIndex = 0; segmentIndex < this.Count; segmentIndex++)
            {
                // Reset per segment, so only parameters within one segment are stacked after each
                // other.
                UV previousPosition = null;
                PushValue? previousValue = null;
                foreach (string parameterName in this[segmentIndex].Runs)
                {
                    if (includedParameters.Contains(parameterName))
                    {
                        // A parameter is placed once, at the first segment listing it; later
                        // segments reuse its last stored position as the anchor for the next new
                        // parameter.
                        if (positionsByParameter.TryGetValue(parameterName, out UV[] positions))
                        {
                            previousPosition = positions.Last();
                            previousValue = parameters[parameterName].Value;
                        }
                        else
                        {
                            int endIndex = Sequences.FirstOrDefault(Range(segmentIndex, this.Count - segmentIndex).Where(index => this[index].Runs.Contains(parameterName)), this.Count - 1);
                            // If the end segment is a component and the following one carries the
                            // same parameter, the result spans one segment further.
                            if (ComponentCaster2.AsComponent(this[endIndex]) != null)
                            {
                                if (endIndex < this.Count - 1)
                                {
                                    if (this[endIndex + 1].Runs.Contains(parameterName))
                                    {
                                        endIndex++;
                                    }
                                }
                            }

                            ParameterPushRunData runData = parameters[parameterName];
                            double start = -maxLength / 2;
                            positions = new UV[runData.Count];

                            // Runs of one parameter are spaced by its own value paired with
                            // itself; the gap from a preceding parameter pairs both values. With
                            // start -5, step 2 and three runs, U is -5, -3, -1.
                            var step = converter.GetOffset(runData.Value, runData.Value);
                            double offset = previousPosition == null ? start : previousPosition.U + converter.GetOffset(previousValue.Value, runData.Value);
                            for (int k = 0; k < runData.Count; k += 1)
                            {
                                positions[k] = new UV(offset, 0);
                                offset += step;
                            }
                            previousPosition = positions.Last();
                            previousValue = runData.Value;

                            positionsByParameter[parameterName] = positions;
                            results.Add(new ParameterPushResult(this, segmentIndex, endIndex, runData, positions));
                        }
                    }
                }
            }
            return results.ToArray();
        }

        /// <summary>
        /// True when the first segment's previous neighbour is an item or a report row.
        /// </summary>
        internal bool HasStartConnection()
        {
            var first = this.First().PreviousSegment;
            return (ItemCaster.AsItem(first) == null && ReportRowCaster.TryAsReportRow(first) == null)
                ? false
                : true;
        }

        /// <summary>
        /// A chain never connects to itself; otherwise its last segment's next neighbour must equal
        /// the other chain's first segment's previous neighbour.
        /// </summary>
        internal bool ConnectsTo(CurveChain2 other) => (object)this != other
            ? this.Last().NextSegment == other.First().PreviousSegment
            : false;

        internal bool IsAdjacentTo(CurveChain2 other) => this.ConnectsTo(other);

        internal bool Overlaps(CurveChain2 other) => this.HasSegmentAtStart(other) || this.HasSegmentAtEnd(other);

        internal bool SharesStartWith(CurveChain2 other) => (object)this != other
            ? this.First().PreviousSegment == other.First().PreviousSegment
            : false;

        /// <summary>
        /// Only a start neighbour that is an item or report row is looked up in the other chain;
        /// HasSegmentAtEnd does the same with the end neighbour.
        /// </summary>
        internal bool HasSegmentAtStart(CurveChain2 other)
        {
            if ((object)this != other)
            {
                var d = this.First().PreviousSegment;
                if (ItemCaster.AsItem(d) != null || ReportRowCaster.TryAsReportRow(d) != null)
                {
                    return other.Contains(d);
                }
            }
            return false;
        }

        internal bool HasSegmentAtEnd(CurveChain2 other)
        {
            if ((object)this != other)
            {
                var d = this.Last().NextSegment;
                if (ItemCaster.AsItem(d) != null || ReportRowCaster.TryAsReportRow(d) != null)
                {
                    return other.Contains(d);
                }
            }
            return false;
        }
    }
}
