/*
 * Base for paths that hold a start point set only by derived classes, plus resampling that
 * rebuilds element lines as gapped segments along an axis through that start point.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal abstract class PathBase
    {
        private XYZ startPoint;

        protected PathBase()
        {
        }

        public XYZ StartPoint
        {
            get => startPoint;
            private protected set => startPoint = value;
        }

        public IReadOnlyList<ElementLine> Resample(IReadOnlyList<ElementLine> lines, double spacing)
        {
            if (lines.Count == 0)
            {
                return lines;
            }

            XYZ direction = lines[0].Line.Direction;
            // Sorting by projection onto the first line's direction orders the lines along it, so
            // consecutive segments advance.
            lines = lines.OrderBy(line => line.Line.GetEndPoint(0).DotProduct(direction)).ToList();

            // A single line yields no distances, so the default keeps the requested spacing.
            double minDistance = SequenceHelpers.Pairwise<ElementLine, double>(lines, (first, second) => first.Line.GetEndPoint(0).DistanceTo(second.Line.GetEndPoint(0))).DefaultIfEmpty(spacing).Min();

            if (minDistance < spacing)
            {
                spacing = minDistance / 2;
            }

            Line axis = Line.CreateUnbound(this.StartPoint, lines.First().Line.Direction);

            var list = new List<ElementLine>();

            XYZ x = this.StartPoint;

            foreach (var item in lines)
            {
                item.Deconstruct(out Line line, out ElementKey id);

                // Example: with spacing 2 and start points projecting to parameters 10 and 20, the
                // segments run from 0 to 9 and from 11 to 19, and each keeps its line's key.
                double parameter = axis.Project(line.GetEndPoint(0)).Parameter - spacing / 2.0;
                XYZ inPoint = axis.Evaluate(parameter, false);

                list.Add(new ElementLine(Line.CreateBound(x, inPoint), id));

                x = axis.Evaluate(parameter + spacing, false);
            }

            return list;
        }
    }
}
