/*
 * Assembles unordered Revit curves into one connected chain and exposes it as a read-only list.
 * The public constructor seeds the chain with the first input curve. It then repeatedly takes the
 * first remaining curve whose endpoint meets the chain's tail or head, reversing it when needed so
 * direction runs continuously, and drops any remaining duplicates of each placed curve. Create
 * wraps an already ordered array without checking it, and ReverseInPlace flips both order and
 * direction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Represents a collection of <see cref="Autodesk.Revit.DB.Curve"/> segments
    /// where each segment shares endpoints with its neighbours.
    /// </summary>
    internal sealed partial class OrderedCurveChain : IReadOnlyList<Curve>
    {
        /// <summary>
        /// Held in chain order; ReverseInPlace replaces the whole array instead of editing it.
        /// </summary>
        Curve[] Curves { get; set; }

        private OrderedCurveChain(Curve[] ordered)
        {
            Curves = ordered;
        }

        internal OrderedCurveChain(IEnumerable<Curve> curves)
        {
            // With empty input there is no seed, so the indexing below throws
            // ArgumentOutOfRangeException.
            var remaining = curves.ToList();
            var ordered = new List<Curve>();
            ordered.Add(remaining[0]);
            remaining.RemoveAt(0);
            // Duplicates of the seed are dropped here so a second copy is never joined on as its
            // own segment.
            AddCurve(ordered[0]);

            while (remaining.Any())
            {
                Curve tail = null;
                bool flipTail = false;
                bool flipCurve = false;

                foreach (var curve in remaining)
                {
                    if (TryConnect(curve, out flipTail, out flipCurve))
                    {
                        tail = curve;
                        break;
                    }
                }

                // Reached when no remaining curve touches either end of the chain.
                if (tail == null) throw new InvalidOperationException("We've created a loop, dumdum.");

                var added = remaining.Remove(tail);

                // Reversing before insertion keeps shared points adjacent in the stored order.
                if (flipTail) tail = tail.CreateReversed();
                if (flipCurve) ordered.Insert(0, tail);
                else ordered.Add(tail);

                AddCurve(tail);
            }

            Curves = ordered.ToArray();

            void AddCurve(Curve target)
            {
                // The ToArray snapshot is needed because RequeueCurve removes from remaining,
                // which would break a live enumeration of it.
                remaining.Where(curve => ConnectorFilters.IsSameCurve(curve, target)).ToArray().ForEach(RequeueCurve);
            }

            void RequeueCurve(Curve curve)
            {
                remaining.Remove(curve);
            }

            // Example: chain (0,0)->(1,0) and curve (2,0)->(1,0); the tail point (1,0) equals the
            // curve's end, so reverse is set and the curve is appended as (1,0)->(2,0).
            bool TryConnect(Curve curve, out bool reverse, out bool prepend)
            {
                reverse = false;
                prepend = false;

                var last = ordered[ordered.Count - 1];
                if (ConnectorFilters.IsAlmostEqualTo(last.GetEndPoint(1), curve.GetEndPoint(0))) return true;
                if (ConnectorFilters.IsAlmostEqualTo(last.GetEndPoint(1), curve.GetEndPoint(1)))
                {
                    reverse = true;
                    return true;
                }

                // Segments can also join at the front, even when the chain holds only the seed.
                if (ordered.Count == 0) return false;

                var first = ordered[0];
                if (ConnectorFilters.IsAlmostEqualTo(first.GetEndPoint(0), curve.GetEndPoint(1)))
                {
                    prepend = true;
                    return true;
                }
                if (ConnectorFilters.IsAlmostEqualTo(first.GetEndPoint(0), curve.GetEndPoint(0)))
                {
                    prepend = true;
                    reverse = true;
                    return true;
                }

                return false;
            }
        }

        IEnumerator<Curve> IEnumerable<Curve>.GetEnumerator() => ((IEnumerable<Curve>)Curves).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => Curves.GetEnumerator();

        public Curve this[int index] => Curves[index];

        public int Count => Curves.Length;

        private static Curve ReverseCurve(Curve curve)
        {
            // Lines are rebuilt as bound lines from swapped endpoints; other curve types use
            // CreateReversed.
            if (curve is Line line) return Line.CreateBound(line.GetEndPoint(1), line.GetEndPoint(0));
            return curve.CreateReversed();
        }

        /// <summary>
        /// Reverses each curve and the sequence, so A-&gt;B, B-&gt;C becomes C-&gt;B, B-&gt;A.
        /// </summary>
        internal void ReverseInPlace() => Curves = Curves.Select(ReverseCurve).Reverse().ToArray();

        /// <summary>
        /// Stores the given array as is, with no connectivity check.
        /// </summary>
        internal static OrderedCurveChain Create(Curve[] ordered) => new OrderedCurveChain(ordered);
    }
}
