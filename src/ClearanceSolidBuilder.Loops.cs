using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ClearanceSolidBuilder
    {
        /// <summary>
        /// The profile's points placed on the plane, joined corner to corner into a closed loop.
        /// </summary>
        private static CurveLoop ToCurveLoop(Plane plane, ViewFilterSpec profile)
        {
            XYZ[] points = profile.PointFromUV(plane);
            return CurveLoop.Create(points.Select((point, index) => (Curve)Line.CreateBound(point, points[(index + 1) % points.Length]))
                .ToList());
        }

        internal sealed partial class RunSegment
        {
            private static List<CurveLoop> BuildProfileLoops(Plane plane, ref LoopState state)
            {
                return new List<CurveLoop> { ToCurveLoop(plane, state.Loop) };
            }
        }
    }
}
