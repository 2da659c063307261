using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// Aligns parallel straight runs (conduits, pipes, ducts, trays) by their top or bottom, and
    /// spaces them side by side across their direction.
    /// </summary>
    internal static class RunElementHelper
    {
        /// <summary>
        /// A straight run as alignment sees it: its middle point, its direction, its half height
        /// (HalfLength) and half width (HalfWidth), and its position across the run direction
        /// (Offset).
        /// </summary>
        internal sealed class RunElement
        {
            public ElementId ElementId { get; set; }

            public XYZ Location { get; set; }

            public XYZ StartPoint { get; set; }

            public XYZ Direction { get; set; }

            public XYZ Across { get; set; }

            public double HalfLength { get; set; }

            public double HalfWidth { get; set; }

            public double Offset { get; set; }

            public double DistanceFromReference { get; set; }
        }

        /// <summary>
        /// Runs aligned to one reference run.
        /// </summary>
        internal sealed class RunGroup
        {
            public RunElement ReferenceElement;

            public List<RunElement> Elements = new List<RunElement>();
        }

        /// <summary>
        /// The run of a straight MEP curve; null for any other element.
        /// </summary>
        internal static RunElement Create(Element element, bool isFirstPass)
        {
            if (!(element is MEPCurve curve) || !(curve.Location is LocationCurve locationCurve) || !(locationCurve.Curve is Line line))
                return null;
            XYZ direction = line.Direction.Normalize();
            // Parallel runs drawn in opposite directions get the same direction, so their offsets
            // are measured along the same axis.
            if (direction.X < -1e-9 || (Math.Abs(direction.X) <= 1e-9 && direction.Y < 0))
                direction = direction.Negate();
            XYZ across = XYZ.BasisZ.CrossProduct(direction);
            across = across.GetLength() < 1e-9 ? XYZ.BasisX : across.Normalize();
            (double width, double height) = GetSize(curve);
            XYZ location = (line.GetEndPoint(0) + line.GetEndPoint(1)) / 2;
            return new RunElement
            {
                ElementId = element.Id,
                Location = location,
                StartPoint = line.GetEndPoint(0),
                Direction = direction,
                Across = across,
                HalfLength = height / 2,
                HalfWidth = width / 2,
                Offset = location.DotProduct(across),
            };
        }

        /// <summary>
        /// Makes the run of the reference element and of each other picked element; false when
        /// one of them is not a straight run parallel to the reference.
        /// </summary>
        internal static bool TryCreateRun(Element referenceElement, IEnumerable<Element> pickedElements, bool isFirstPass,
            out RunElement referenceRunElement, out List<RunElement> runElements)
        {
            referenceRunElement = Create(referenceElement, isFirstPass);
            runElements = new List<RunElement>();
            if (referenceRunElement == null)
                return false;
            foreach (Element element in pickedElements.Where(element => element.Id != referenceElement.Id))
            {
                RunElement run = Create(element, isFirstPass);
                if (run == null || !run.Direction.IsAlmostEqualTo(referenceRunElement.Direction))
                    return false;
                runElements.Add(run);
            }
            return true;
        }

        /// <summary>
        /// Moves the reference run up or down so that its top (or bottom) lies on the line.
        /// </summary>
        internal static RunElement AlignToLine(RunElement referenceRunElement, Line alignmentLine, Document document, bool alignTop, bool isFirstPass)
        {
            double target = alignmentLine.Project(referenceRunElement.Location).XYZPoint.Z;
            return MoveEdgeTo(referenceRunElement, target, document, alignTop, isFirstPass);
        }

        /// <summary>
        /// Moves the reference run up or down so that its top (or bottom) lies at the offset above
        /// its level.
        /// </summary>
        internal static RunElement AlignToOffset(RunElement referenceRunElement, double offset, Document document, bool alignTop, bool isFirstPass)
        {
            Level level = ConnectorFilters.GetLevel(document.GetElement(referenceRunElement.ElementId));
            double target = (level?.Elevation ?? 0) + offset;
            return MoveEdgeTo(referenceRunElement, target, document, alignTop, isFirstPass);
        }

        /// <summary>
        /// Moves each run up or down so that its top (or bottom) is level with the reference run's.
        /// </summary>
        internal static void AlignElementsToReference(RunElement referenceRunElement, IEnumerable<RunElement> runElements,
            AlignmentType alignmentDirection, Document document, bool isFirstPass)
        {
            bool alignTop = alignmentDirection == AlignmentType.ALIGN_TOP;
            double target = Edge(referenceRunElement, alignTop);
            foreach (RunElement run in runElements.Where(run => run.ElementId != referenceRunElement.ElementId))
                MoveEdgeTo(run, target, document, alignTop, isFirstPass);
        }

        /// <summary>
        /// Moves the runs across their direction, outward from the reference run on each side, so
        /// that neighbours are as far apart as the spacing preferences ask. Dynamic spacing takes
        /// the gap for each run size from the configuration and throws KeyNotFoundException for a
        /// size it does not list.
        /// </summary>
        internal static void SpaceElements(RunElement referenceRunElement, IEnumerable<RunElement> runElements, Document document,
            RunAlignmentConfigurationDataBase configuration, bool isFirstPass)
        {
            RunElement[] others = runElements.Where(run => run.ElementId != referenceRunElement.ElementId).ToArray();
            foreach (int side in new[] { 1, -1 })
            {
                RunElement previous = referenceRunElement;
                double previousOffset = referenceRunElement.Offset;
                foreach (RunElement run in others
                    .Where(run => Math.Sign(run.Offset - referenceRunElement.Offset) == side)
                    .OrderBy(run => Math.Abs(run.Offset - referenceRunElement.Offset)))
                {
                    double target = previousOffset + side * CenterDistance(previous, run, configuration);
                    ElementTransformUtils.MoveElement(document, run.ElementId, run.Across.Multiply(target - run.Offset));
                    previous = run;
                    previousOffset = target;
                }
            }
        }

        private static double CenterDistance(RunElement previous, RunElement run, RunAlignmentConfigurationDataBase configuration)
        {
            AlignmentAndSpacingPreferences preferences = AlignmentAndSpacingPreferences.Current;
            switch (preferences.SelectedSpacingType)
            {
                case SpacingType.COMMON_DISTANCE:
                    return preferences.OverlapDistance;
                case SpacingType.EDGE_TO_EDGE:
                    return RoundUp(previous.HalfWidth + run.HalfWidth + preferences.EdgeToEdgeDistance, preferences.EdgeToEdgeRounding);
                default:
                    double gap = Math.Max(configuration.GetSpacing(previous.HalfWidth * 2), configuration.GetSpacing(run.HalfWidth * 2));
                    return RoundUp(previous.HalfWidth + run.HalfWidth + gap + preferences.CenterToCenterPaddingValue, preferences.CenterToCenterRounding);
            }
        }

        private static double RoundUp(double value, double step) => step > 0 ? Math.Ceiling(value / step - 1e-9) * step : value;

        private static double Edge(RunElement run, bool top) => top ? run.Location.Z + run.HalfLength : run.Location.Z - run.HalfLength;

        private static RunElement MoveEdgeTo(RunElement run, double target, Document document, bool alignTop, bool isFirstPass)
        {
            double delta = target - Edge(run, alignTop);
            if (Math.Abs(delta) > 1e-9)
                ElementTransformUtils.MoveElement(document, run.ElementId, new XYZ(0, 0, delta));
            return Create(document.GetElement(run.ElementId), isFirstPass);
        }

        /// <summary>
        /// The outside width and height of the curve: its outside diameter when it is round.
        /// </summary>
        private static (double Width, double Height) GetSize(MEPCurve curve)
        {
            Parameter outside = curve.get_Parameter(BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM)
                ?? curve.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER);
            if (outside != null && outside.HasValue)
                return (outside.AsDouble(), outside.AsDouble());
            Parameter diameter = curve.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM);
            if (diameter != null && diameter.HasValue && diameter.AsDouble() > 0)
                return (diameter.AsDouble(), diameter.AsDouble());
            return (curve.Width, curve.Height);
        }
    }
}
