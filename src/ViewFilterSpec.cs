using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A closed loop of points in the UV space of a profile plane.
    /// </summary>
    internal sealed class ViewFilterSpec
    {
        public ViewFilterSpec(UV[] points)
        {
            Points = points;
        }

        public UV[] Points { get; }

        /// <summary>
        /// The loop's points placed on the plane.
        /// </summary>
        public XYZ[] PointFromUV(Plane plane) => Points.Select(plane.PointFromUV).ToArray();
    }
}
