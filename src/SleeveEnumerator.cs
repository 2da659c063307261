/*
 * Wraps one Revit element with two connectors and works out, once in the constructor, its two end
 * points, a straight centre line, direction, level, sizes and length; the properties then expose
 * these values. Family instances get ends pushed outward and sizes read from named parameters,
 * while other elements keep their location curve and get sizes through ConnectorFilters. The
 * extension methods read a size parameter from the instance first and fall back to the type.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Plumbing;
using static Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    internal sealed class SleeveEnumerator
    {
        private readonly Element ductelement = null;
        private readonly XYZ end1;
        private readonly XYZ end2;
        private readonly XYZ direction;

        internal SleeveEnumerator(Element Duct)
        {
            ductelement = Duct;
            var nonnullconnectors = Duct.GetConnectors();
            // Only the first two connectors returned are used, so their order decides which one
            // becomes End1 and which End2.
            this.end1 = nonnullconnectors.ElementAt(0).Origin;
            this.end2 = nonnullconnectors.ElementAt(1).Origin;
            if (Duct as FamilyInstance != null)
            {
                // e is the midpoint, so (e - end1) points inward and subtracting it moves each end
                // 10 internal units outward along the axis: ends (0,0,0) and (4,0,0) become
                // (-10,0,0) and (14,0,0).
                XYZ e = ((end1 + end2) / 2);
                this.end1 = end1 - (e - end1).Normalize() * 10;
                this.end2 = end2 - (e - end2).Normalize() * 10;

                // The curve spans the extended ends, not the raw connector origins.
                this.Curve = Line.CreateBound(end1, end2);
            }
            else
            {
                // Other elements keep their location curve unchanged, without the outward
                // extension.
                Curve = (ductelement.Location as LocationCurve).Curve;
            }
            // Both branches assume the curve is a Line; a location curve of another kind makes the
            // cast null here.
            direction = (Curve as Line).Direction;
            Level = Duct.GetLevel();
            if (Duct as FamilyInstance != null)
            {
                // Whether this parameter is bound on the instance decides which set of parameter
                // names is read for width, nominal height and full width.
                if (Duct.getBoundParameter(ResourceStrings.GetString(20394), out var Parameter, ParameterScope.Instance))
                {
                    NominalWidth = Duct.get_Parameter<double>(ResourceStrings.GetString(20394), StateCodes.GetDouble(2880), ParameterScope.Instance);
                    NominalHeight = Duct.get_Parameter<double>(ResourceStrings.GetString(20394), StateCodes.GetDouble(2892), ParameterScope.Instance);
                    FullWidth = Duct.get_Parameter<double>(ResourceStrings.GetString(20394), StateCodes.GetDouble(2904), ParameterScope.Instance);
                }
                else
                {
                    NominalWidth = Duct.get_Parameter<double>(ResourceStrings.GetString(20597), StateCodes.GetDouble(2916), ParameterScope.Instance);
                    NominalHeight = Duct.get_Parameter<double>(ResourceStrings.GetString(20597), StateCodes.GetDouble(2928), ParameterScope.Instance);
                    FullWidth = Duct.get_Parameter<double>(ResourceStrings.GetString(20622), StateCodes.GetDouble(2940), ParameterScope.Instance);
                }

                Height = Duct.get_Parameter<double>(ResourceStrings.GetString(20570), StateCodes.GetDouble(2952), ParameterScope.Instance);
            }
            else
            {
                // Non-family elements get their sizes from connector or size data, not from named
                // instance parameters, and Height comes from a stored constant.
                NominalWidth = ConnectorFilters.GetSizeOrConnectorValue(Duct, StateCodes.GetInt32(2964) != 0, StateCodes.GetInt32(2968) != 0, StateCodes.GetDouble(2972), StateCodes.GetInt32(2980) != 0);
                NominalHeight = ConnectorFilters.GetSizeOrConnectorValue(Duct, StateCodes.GetInt32(2984) != 0, StateCodes.GetInt32(2988) != 0, StateCodes.GetDouble(2992), StateCodes.GetInt32(3000) != 0);
                FullWidth = ConnectorFilters.GetSizeOrConnectorValueAlt(Duct, StateCodes.GetInt32(3004) != 0, StateCodes.GetInt32(3008) != 0, StateCodes.GetDouble(3012), StateCodes.GetInt32(3020) != 0);
                Height = StateCodes.GetDouble(3024);
            }
            // InsulationWidth is read the same way for both kinds of element.
            InsulationWidth = ConnectorFilters.GetSizeOrConnectorValueAlt(Duct, StateCodes.GetInt32(3032) != 0, StateCodes.GetInt32(3036) != 0, StateCodes.GetDouble(3040), StateCodes.GetInt32(3048) != 0);
            Length = Duct.GetLength();
        }

        internal Element Element => ductelement;
        internal XYZ End1 => end1; internal XYZ End2 => end2;
        internal Curve Curve { get; }
        internal XYZ Direction => direction;
        internal Level Level { get; }
        /// <summary>
        /// The size values have setters, so callers can replace them after construction.
        /// </summary>
        internal double NominalWidth { get; set; }
        internal double NominalHeight { get; set; }
        internal double FullWidth { get; set; }
        internal double InsulationWidth { get; set; }
        internal double Height { get; set; }
        internal double Length { get; set; }

    }

    internal static class FamilyInstanceExtensions
    {
        /// <summary>
        /// The || short-circuits, so the type-level lookup runs only when no instance parameter is
        /// bound; if neither is bound the result is 0.0.
        /// </summary>
        public static double GetWidthParameter(this FamilyInstance fi)
        {
            return fi.getBoundParameter(ResourceStrings.GetString(21577), out var parameter, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance) || fi.getBoundParameter(ResourceStrings.GetString(20597), out parameter, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Type) ? parameter.AsDouble() : 0.0;
        }

        /// <summary>
        /// Uses the same instance lookup as GetWidthParameter and differs only in the name of the
        /// type-level fallback.
        /// </summary>
        public static double GetHeightParameter(this FamilyInstance fi)
        {
            return fi.getBoundParameter(ResourceStrings.GetString(21577), out var parameter, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance) || fi.getBoundParameter(ResourceStrings.GetString(20622), out parameter, Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Type) ? parameter.AsDouble() : 0.0;
        }

    }
}
