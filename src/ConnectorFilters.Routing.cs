using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The line laid flat on the plan: origin and direction without their Z part.
        /// </summary>
        public static Line ec440daa3522eb7862db90740067f1449d0(Line line) =>
            Line.CreateUnbound(new XYZ(line.Origin.X, line.Origin.Y, 0), new XYZ(line.Direction.X, line.Direction.Y, 0).Normalize());

        public static IEnumerable<Element> ec29bfc60313147e3e2f022ae2410190290(FamilyInstance familyInstance, bool recursive, bool includeNonInstances) =>
            GetSubComponents(familyInstance, recursive, includeNonInstances);

        public static string ec596188fe5858be01e7f375ac662713790(Element element) => GetFamilyName(element);

        public static bool ec1fab46b63c17fe204c63a3bdc6081b430(Connector connector) => IsConnected(connector);

        /// <summary>
        /// The element's end connector other than the given one.
        /// </summary>
        public static Connector GetOppositeConnector(Element element, Connector connector, bool endsOnly) =>
            GetConnectors(element).FirstOrDefault(other => other.Id != connector.Id && (!endsOnly || other.ConnectorType == ConnectorType.End));

        /// <summary>
        /// The first point, or the second where there is none.
        /// </summary>
        public static XYZ ClosestPoint(XYZ point, XYZ fallback) => point ?? fallback;

        public static double ConvertToInternal(double degrees) => ConvertAngle(degrees);

        /// <summary>
        /// The coordinate system of the element's first end connector: origin and its three axes.
        /// </summary>
        public static (XYZ Origin, XYZ BasisX, XYZ BasisY, XYZ BasisZ) GetConnectorFrame(Element element)
        {
            Transform frame = GetConnectors(element, ConnectorType.End).First().CoordinateSystem;
            return (frame.Origin, frame.BasisX, frame.BasisY, frame.BasisZ);
        }
    }
}
