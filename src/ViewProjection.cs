using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Projects the ends of a picked edge onto the plane of a view, so an edge seen in the view
    /// gives a line in that plane.
    /// </summary>
    internal sealed class ViewProjection
    {
        public ViewProjection(Plane plane)
        {
            Plane = plane;
        }

        public Plane Plane { get; }

        public XYZ ProjectStart(XYZ point) => Project(point);

        public XYZ ProjectEnd(XYZ point) => Project(point);

        private XYZ Project(XYZ point) => point - Plane.Normal.Multiply(Plane.Normal.DotProduct(point - Plane.Origin));
    }
}
