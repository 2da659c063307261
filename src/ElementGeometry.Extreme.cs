namespace alleBex;

using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

internal sealed partial class ElementGeometry
{
	/// <summary>
	/// Null when the element's geometry was read; the element when it was not.
	/// </summary>
	public Element Status => geometry is null ? element : null;

	/// <summary>
	/// The point farthest from (Maximum) or nearest to (Minimum) the given point; false when there
	/// is no point.
	/// </summary>
	private static bool TryGetExtreme(IEnumerable<Point> points, XYZ point, SelectionMode mode, out Point found)
	{
		var ordered = points.OrderBy(candidate => candidate.Coord.DistanceTo(point));
		found = mode == SelectionMode.Maximum ? ordered.LastOrDefault() : ordered.FirstOrDefault();
		return found is not null;
	}
}
