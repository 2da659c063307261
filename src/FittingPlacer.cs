using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Moves a placed fitting onto the route it joins.
    /// </summary>
    internal sealed class FittingPlacer
    {
        private readonly ChoiceItem fittingData;

        private readonly FamilyInstance fitting;

        internal FittingPlacer(ChoiceItem fittingData, FamilyInstance fitting)
        {
            this.fittingData = fittingData;
            this.fitting = fitting;
        }

        /// <summary>
        /// Moves the fitting the given distance along the line.
        /// </summary>
        internal void AlignToLine(Line line, double distance)
        {
            ElementExtensions.MoveElement(fitting, line.Direction.Multiply(distance));
        }

        /// <summary>
        /// Moves the fitting's axis start onto the cut plane, along the first line.
        /// </summary>
        internal void PlaceOnPlane(Line firstLine, Line connectorLine, Line midLine, Plane cutPlane)
        {
            XYZ start = fittingData.GetAxisLine(fitting).GetEndPoint(0);
            double distance = cutPlane.Normal.DotProduct(cutPlane.Origin - start);
            double along = cutPlane.Normal.DotProduct(firstLine.Direction);
            if (System.Math.Abs(along) > 1e-9)
            {
                ElementExtensions.MoveElement(fitting, firstLine.Direction.Multiply(distance / along));
            }
        }
    }
}
