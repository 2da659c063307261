using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Tools
{
    /// <summary>
    /// Makes an offset in a straight MEP curve: the curve is cut at the insertion point, a sloped
    /// piece at the first angle whose run fits before the curve's end leads to the offset line,
    /// the rest of the curve moves onto that line, and elbows join the pieces.
    /// </summary>
    internal sealed class OffsetElbowBuilder
    {
        private readonly Document document;

        private readonly double[] angles;

        internal OffsetElbowBuilder(Document document, View view, double[] angles)
        {
            this.document = document;
            this.angles = angles;
        }

        internal bool TryBuild(MEPCurve curve, XYZ start, XYZ end, Plane plane)
        {
            if (!(curve.Location is LocationCurve location) || !(location.Curve is Line line))
            {
                return false;
            }
            XYZ direction = line.Direction;
            XYZ first = line.GetEndPoint(0);
            XYZ last = line.GetEndPoint(1);
            XYZ insertion = line.Project(start).XYZPoint;
            // The offset is the part of the step to the target that is across the curve and in the plane.
            XYZ offset = end - insertion;
            offset = offset - direction * offset.DotProduct(direction);
            offset = offset - plane.Normal * offset.DotProduct(plane.Normal);
            if (offset.IsZeroLength())
            {
                return false;
            }
            double height = offset.GetLength();
            double room = (last - insertion).DotProduct(direction);
            foreach (double angle in angles)
            {
                double run = height / Math.Tan(angle);
                if (run >= room)
                {
                    continue;
                }
                XYZ slopeEnd = insertion + direction * run + offset;
                location.Curve = Line.CreateBound(first, insertion);
                MEPCurve slope = Copy(curve, insertion, slopeEnd);
                MEPCurve rest = Copy(curve, slopeEnd, last + offset);
                document.Create.NewElbowFitting(ConnectorAt(curve, insertion), ConnectorAt(slope, insertion));
                document.Create.NewElbowFitting(ConnectorAt(slope, slopeEnd), ConnectorAt(rest, slopeEnd));
                return true;
            }
            return false;
        }

        private MEPCurve Copy(MEPCurve curve, XYZ from, XYZ to)
        {
            ElementId id = ElementTransformUtils.CopyElement(document, curve.Id, XYZ.Zero).First();
            MEPCurve copy = (MEPCurve)document.GetElement(id);
            ((LocationCurve)copy.Location).Curve = Line.CreateBound(from, to);
            return copy;
        }

        private static Connector ConnectorAt(MEPCurve curve, XYZ point)
        {
            return curve.ConnectorManager.Connectors.Cast<Connector>().OrderBy(connector => connector.Origin.DistanceTo(point)).First();
        }
    }
}
