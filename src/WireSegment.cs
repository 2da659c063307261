/*
 * Base for a wire path segment that links to its neighbours in both directions and carries the run
 * ids passing through it, while subclasses supply the geometry through GetPoint, Length and
 * Update. Start and end points come from GetPoint with ids 1 and 2, and Center is their midpoint.
 * GetLength sums conduit widths for the run ids it finds in a given dictionary. TryAttach swaps
 * one neighbour link for another when a segment is replaced.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal abstract class WireSegment
    {
        private WireSegment nextSegment;
        private WireSegment previousSegment;
        private readonly Element element;
        private readonly int branchId;
        private int segmentId;

        public abstract double Length { get; }

        internal abstract XYZ GetPoint(int id);

        internal abstract void Update();

        private readonly RunIdCollection employees = new RunIdCollection();

        private protected WireSegment(int id, int segmentId, Element element)
        {
            branchId = id;
            SegmentId = segmentId;
            this.element = element;
        }

        internal WireSegment NextSegment
        {
            get { return nextSegment; }
            set { nextSegment = value; }
        }

        internal WireSegment PreviousSegment
        {
            get { return previousSegment; }
            set { previousSegment = value; }
        }

        internal Element Element
        {
            get { return element; }
        }

        internal RunIdCollection Runs
        {
            get { return employees; }
        }

        internal int BranchId
        {
            get { return branchId; }
        }

        internal int SegmentId
        {
            get { return segmentId; }
            set { segmentId = value; }
        }

        /// <summary>
        /// The place of the segment among its run's segments.
        /// </summary>
        internal int SortOrder
        {
            get { return branchId; }
        }

        /// <summary>
        /// The width taken by the conduits of the runs that pass here, laid side by side.
        /// </summary>
        internal double GetLength(IReadOnlyDictionary<string, ParameterPushRunData> runs, UnitConverter converter)
        {
            double length = 0;
            foreach (string runId in Runs)
            {
                // Run ids missing from the dictionary add nothing, so an empty collection or no
                // matches gives 0.
                if (runs.TryGetValue(runId, out ParameterPushRunData run))
                {
                    // Each run adds its count times one offset, so a run with Count 3 and an
                    // offset of 0.1 adds 0.3.
                    length += run.Count * converter.GetOffset(run.Value, run.Value);
                }
            }
            return length;
        }

        internal XYZ Center
        {
            get { return (GetStartPoint() + GetEndPoint()) / 2.0; }
        }

        internal XYZ GetStartPoint()
        {
            return GetPoint(1);
        }

        internal XYZ GetEndPoint()
        {
            return GetPoint(2);
        }

        internal virtual bool TryAttach(WireSegment oldSegment, WireSegment newSegment)
        {
            // A null oldSegment is rejected, because it would otherwise match an unset neighbour
            // link and attach there.
            if (oldSegment == null)
                throw new Exception(ResourceStrings.LineSegment_3);

            // Next is checked before Previous, so if both link to oldSegment only NextSegment is
            // replaced; a null newSegment clears the link.
            if (NextSegment == oldSegment)
            {
                NextSegment = newSegment;
                return true;
            }
            if (PreviousSegment == oldSegment)
            {
                PreviousSegment = newSegment;
                return true;
            }
            // False means oldSegment is not a neighbour of this segment and no link changed.
            return false;
        }
    }
}
