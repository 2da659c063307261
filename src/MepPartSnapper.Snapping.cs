using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class MepPartSnapper
	{
		/// <summary>
		/// Added to the picked point when nothing snaps.
		/// </summary>
		public XYZ Offset { get; set; } = XYZ.Zero;

		/// <summary>
		/// Whether the last fallback point came from the parallel MEP parts.
		/// </summary>
		public bool SnapsToParts { get; set; }

		internal ReferenceGeometry Geometry { get; } = new ReferenceGeometry();

		/// <summary>
		/// The point of an element nearest to the clicked point: its location point, or the
		/// projection onto its curve (a grid's line, a level's elevation).
		/// </summary>
		internal XYZ GetElementPoint(Element element)
		{
			XYZ point = ClickedPoint ?? XYZ.Zero;
			if (element is Grid grid)
			{
				return grid.Curve?.Project(point)?.XYZPoint;
			}
			if (element is Level level)
			{
				return new XYZ(point.X, point.Y, level.Elevation);
			}
			if (element.Location is LocationPoint locationPoint)
			{
				return locationPoint.Point;
			}
			if (element.Location is LocationCurve locationCurve)
			{
				return locationCurve.Curve.Project(point)?.XYZPoint;
			}
			return null;
		}

		internal sealed class ReferenceGeometry
		{
			internal XYZ ResolvePoint(Reference reference, out bool found)
			{
				XYZ point = reference?.GlobalPoint;
				found = point != null;
				return point;
			}
		}

		private sealed partial class PickContext
		{
			/// <summary>
			/// The point of the given elements nearest to the fallback point, or null when none has one.
			/// </summary>
			internal XYZ FindSnapPoint(Element[] elements)
			{
				PickerPointSetter.Invoke(owner, PickFallbackPoint());
				return elements.Where(element => element != null)
					.Select(owner.GetElementPoint)
					.Where(point => point != null)
					.OrderBy(point => point.DistanceTo(owner.ClickedPoint))
					.FirstOrDefault();
			}

			/// <summary>
			/// The point of the parallel parts' lines nearest to the fallback point, or the fallback
			/// point itself when no part has a line.
			/// </summary>
			internal XYZ FindNearestPoint()
			{
				XYZ nearest = owner.ParallelMEPParts
					.Where(part => part.Line != null)
					.Select(part => part.Line.Project(fallbackPoint)?.XYZPoint)
					.Where(point => point != null)
					.OrderBy(point => point.DistanceTo(fallbackPoint))
					.FirstOrDefault();
				return nearest ?? fallbackPoint;
			}
		}
	}
}
