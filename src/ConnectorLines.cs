using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The line through a connector along the direction it faces.
    /// </summary>
    internal static class ConnectorLines
    {
        internal static Line CreateLine(Connector connector, bool bound)
        {
            XYZ origin = connector.Origin;
            XYZ direction = connector.CoordinateSystem.BasisZ;
            return bound ? Line.CreateBound(origin, origin + direction) : Line.CreateUnbound(origin, direction);
        }
    }
}
