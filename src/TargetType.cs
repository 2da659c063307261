using System.Linq;

namespace alleBex
{
    /// <summary>
    /// A stretch of an electrical run between two ends, with its placement
    /// span and the connectors that lie on it.
    /// </summary>
    internal record TargetType
    {
        private readonly ElectricalRun _run;
        private readonly double _end1;
        private readonly double _end2;
        private readonly double _start;
        private readonly double _end;
        /// <summary>
        /// Record equality and hashing compare this array by reference, so two stretches holding
        /// equal but separate arrays are not equal.
        /// </summary>
        private readonly ReferencedType[] _elems;

        /* ------------------------------------------------------------
         *  Construction
         * ------------------------------------------------------------ */

        public TargetType(ElectricalRun run,
                          double end1,
                          double end2,
                          double placementStart,
                          double placementEnd,
                          ReferencedType[] elements)
        {
            _run   = run;
            _end1  = end1;
            _end2  = end2;
            _start = placementStart;
            _end   = placementEnd;
            // The array is stored as given, not copied, so later changes by the caller show
            // through, and copies made with a with-expression share it.
            _elems = elements;
        }

        /* ------------------------------------------------------------
         *  region ­– init‑only properties
         * ------------------------------------------------------------ */

        public ElectricalRun Run
        {
            get => _run;
            init => _run = value;
        }

        public double End1
        {
            get => _end1;
            init => _end1 = value;
        }

        public double End2
        {
            get => _end2;
            init => _end2 = value;
        }

        // Start of the placement span
        public double PlacementStart
        {
            get => _start;
            init => _start = value;
        }

        // End of the placement span
        public double PlacementEnd
        {
            get => _end;
            init => _end = value;
        }

        public ReferencedType[] Elements
        {
            get => _elems;
            init => _elems = value;
        }

        /* ------------------------------------------------------------
         *  Derived helpers
         * ------------------------------------------------------------ */

        /// <summary>
        /// True if the point lies between End1 and End2, widened by the tolerance.
        /// </summary>
        public bool IsWithinSpan(double point)
            => DoubleTolerance.IsBetween(point,
                                         End1 - ConnectorQueries.Tolerance,
                                         End2 + ConnectorQueries.Tolerance,
                                         true);

        /// <summary>
        /// True if the point lies within the placement span, widened by the tolerance.
        /// </summary>
        public bool IsWithinPlacement(double point)
            => DoubleTolerance.IsBetween(point,
                                         PlacementStart - ConnectorQueries.Tolerance,
                                         PlacementEnd + ConnectorQueries.Tolerance,
                                         true);

        /// <summary>
        /// True if a connector sits at the point or the point lies within the placement span.
        /// </summary>
        public bool HasPlacementAt(double point)
        {
            // Null means no connector end matched, so the answer falls back to the placement span
            // alone.
            if (FindElementAt(point) == null)
                return IsWithinPlacement(point);

            return true;
        }

        /// <summary>Returns the connector end found at the point, if any.</summary>
        public ConnectorEnd FindElementAt(double point)
        {
            // Points outside the widened placement span return null without looking at the
            // connectors, even if a connector's range covers the point.
            if (!IsWithinPlacement(point))
                return null;

            // When connector ranges overlap, the first match in array order wins. A null Elements
            // array makes FirstOrDefault throw ArgumentNullException.
            var match = Elements.FirstOrDefault(p => p.IsXPointWithin(point));
            if (match == null)
                return null;

            return match.ConnectorEnd;
        }

        /// <summary>
        /// Outputs follow the constructor's parameter order, so positional deconstruction matches
        /// construction. startCuts and endCuts receive the placement start and end.
        /// </summary>
        public void Deconstruct(out ElectricalRun run,
                                out double   end1,
                                out double   end2,
                                out double   startCuts,
                                out double   endCuts,
                                out ReferencedType[] elements)
        {
            run       = _run;
            end1      = _end1;
            end2      = _end2;
            startCuts = _start;
            endCuts   = _end;
            elements  = _elems;
        }
    }
}
