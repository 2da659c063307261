/*
 * Static helpers for Revit views, family instances and connectors: a view-range test, the distance
 * from a point-located family instance to a connector, location-point extraction, a threshold test
 * on a number and a lookup from RunStatus to display text. DistanceToConnector builds on
 * GetLocationPoint, and the fixed numbers come from StateCodes rather than literals.
 */
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.Attributes;
using Document = Autodesk.Revit.DB.Document;
using Autodesk.Revit.DB.Architecture;
namespace alleBex
{
    internal static class ConnectorHelper
    {
        internal const double Tolerance = 0.00001;
        internal static bool IsViewInRange(Autodesk.Revit.DB.View view)
        {
            // Views that ViewSectionCaster accepts skip the range comparison and get a fixed
            // result.
            if (ViewSectionCaster.TryCast(view) != null)
            {
                return StateCodes.GetConstant(31016) != 0;
            }
            // For other views, a number derived from the view is tested against a lower bound and
            // an upper bound. A value beyond either bound picks one result code, and a value
            // between them, bounds included, picks the other.
            double num1 = StaticHolder1036.Invoke(ViewReader.Invoke(view), StateHolder152.Call());
            int num2;
            if (num1 < StateCodes.GetDouble(31020) || num1 > StateCodes.GetDouble(31028))
            {
                num2 = StateCodes.GetConstant(31036);
            }
            else
            {
                num2 = StateCodes.GetConstant(31040);
            }
            return num2 != 0;
        }
        internal static double DistanceToConnector(
          this FamilyInstance instance,
          Connector connector)
        {
            XYZ xyz = instance.GetLocationPoint();
            // Instances without a LocationPoint, such as those whose Location is a LocationCurve,
            // get a fixed fallback distance instead of passing null on.
            if (xyz == null)
                return StateCodes.GetDouble(31044);
            return StaticHolder0797.Call(xyz, Juniper2.Invoke(connector));
        }

        internal static XYZ GetLocationPoint(
          this FamilyInstance instance)
        {
            // Returns null rather than throwing when Location is null or not a LocationPoint, so
            // callers must check the result.
            if (!(instance.Location is LocationPoint location))
                return null;
            return location.Point;
        }
        internal static bool IsPositive(double value)
        {
            return (!(InstanceHolder0553.Call(value) <= StateCodes.GetDouble(31052)) ? 1 : 0) == StateCodes.GetConstant(31060);
        }
        internal static string GetTypeName(RunStatus status)
        {
            // Status values are shifted by a base constant so that six consecutive statuses map to
            // cases 0 to 5. For example, a status two above the base selects StaticHolder1134, and
            // any status outside those six yields an empty string.
            switch ((int)status - StateCodes.GetConstant(31064))
            {
                case 0:
                    return SingletonHolder0796.Call();
                case 1:
                    return SlotHolder082.Call();
                case 2:
                    return StaticHolder1134.Call();
                case 3:
                    return StatusTextHolder.Call();
                case 4:
                    return StaticHolder10310.Call();
                case 5:
                    return StaticHolder843.Call();
                default:
                    return "";
            }
        }
    }
}
