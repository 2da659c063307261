/*
 * Works out one size number for an MEP element: a diameter-style value in GetSizeOrConnectorValue
 * and a width-style value in GetSizeOrConnectorValueAlt. Each switches on the element's built-in
 * category to pick a built-in parameter, a fabrication parameter or a connector reading. It
 * returns the parameter's value when one was found, and otherwise the working default, which
 * connector or conduit-size lookups may have overwritten. The width method hands back to the
 * diameter method whenever it picked nothing. Either method can add twice the lining thickness
 * when MakeNominal is set.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Controls;

using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.Creation;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Analysis;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using DoubleExponential = System.Double;


namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        public static double GetSizeOrConnectorValue(this Element element, bool isSysType = false, bool MakeNominal = false, double defaultValue = 0.0, bool throwOnFail = true)
        {
            throwOnFail = false;
            // A null or deleted element returns defaultValue straight away, with no lining added.
            if (element == null || !element.IsValidObject)
            {
                return defaultValue;
            }
            BuiltInCategory enum2 = GetBuiltInCategory(element);
            Parameter parameter = null;

            BuiltInParameter pOut2 = BuiltInParameter.INVALID;
            bool useConnector = false;
            bool unsupported = false;
            switch (enum2)
            {
                case BuiltInCategory.OST_DuctCurves:
                    // isSysType picks the equivalent-diameter parameter over the curve diameter.
                    pOut2 = isSysType ? BuiltInParameter.RBS_EQ_DIAMETER_PARAM : BuiltInParameter.RBS_CURVE_DIAMETER_PARAM;
                    break;
                case BuiltInCategory.OST_FabricationPipework:
                    FabricationPart fabricationPart = (element as FabricationPart);
                    // Hangers are sized from their connector instead of the fabrication diameter
                    // parameter.
                    if (fabricationPart != null && !fabricationPart.IsAHanger())
                    {
                        // Falls back to the generic curve diameter when the fabrication diameter
                        // parameter is absent.
                        parameter = element.get_Parameter(BuiltInParameter.FABRICATION_PART_DIAMETER_IN) ?? element.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM);
                    }
                    else if (fabricationPart != null)
                    {
                        useConnector = true;
                    }
                    else
                    {
                        // Elements in this category that are not FabricationPart instances are
                        // treated as unsupported.
                        unsupported = true;
                    }
                    break;
                case BuiltInCategory.OST_FabricationDuctwork:
                    parameter = element.get_Parameter(BuiltInParameter.FABRICATION_PART_DIAMETER_IN) ?? element.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM);
                    break;
                case BuiltInCategory.OST_PipeCurves:
                case BuiltInCategory.OST_FlexPipeCurves:
                    pOut2 = isSysType ? BuiltInParameter.RBS_PIPE_OUTER_DIAMETER : BuiltInParameter.RBS_PIPE_DIAMETER_PARAM;
                    break;
                case BuiltInCategory.OST_CableTray:
                    // Cable trays report their height here, whatever isSysType says.
                    pOut2 = BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM;
                    break;
                case BuiltInCategory.OST_Conduit:
                    pOut2 = isSysType ? BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM : BuiltInParameter.RBS_CONDUIT_DIAMETER_PARAM;
                    break;
                case BuiltInCategory.OST_CableTrayFitting:
                case BuiltInCategory.OST_DuctFitting:
                    useConnector = true;
                    break;
                case BuiltInCategory.OST_ConduitFitting:
                case BuiltInCategory.OST_PipeFitting:
                    {
                        // Sorts the candidate connectors by GetConnectorStatus and then by
                        // GetConnectorFlags, both ascending, and takes the first. The result is
                        // null when the fitting has none.
                        Connector min = GetConnectors(element, new[]
                            {
                                ConnectorType.End,
                                ConnectorType.Curve,
                                ConnectorType.Invalid
                            })
                            .OrderBy(e => GetConnectorStatus(e))
                            .ThenBy(e => GetConnectorFlags(e))
                            .FirstOrDefault();

                        // The connector diameter is both the answer for pipe fittings and the
                        // target for the conduit size match. With no connector it stays the
                        // incoming defaultValue.
                        double tolerance = min is null ? defaultValue : GetConnectorDiameter(min);
                        if (isSysType || enum2 == BuiltInCategory.OST_PipeFitting)
                        {
                            defaultValue = tolerance;
                        }
                        else if (GetBuiltInCategory(element) == BuiltInCategory.OST_ConduitFitting)
                        {
                            Autodesk.Revit.DB.Document document = element.Document;
                            // Searches the conduit size table entries accepted by
                            // MatchesConduitSize for the first size within tolerance of the
                            // connector diameter, so a measured diameter becomes that size's
                            // nominal diameter.
                            ConduitSize conduitSize = ConduitSizeSettings.GetConduitSizeSettings(document)
                                .Where(pair => MatchesConduitSize(element, pair))
                                .SelectMany(pair => pair.Value)
                                .FirstOrDefault(size => IsWithinTolerance(size, tolerance));
                            if (conduitSize != null)
                            {
                                defaultValue = conduitSize.NominalDiameter;
                            }
                            else
                            {
                                TryGetParameter(element, "PARAMETER_NAME", out parameter, ParameterScope.Instance);
                            }
                        }
                        break;
                    }
                default:
                    unsupported = true;
                    break;
            }
            if (unsupported)
            {
                if (throwOnFail)
                {
                    throw new Exception("Connector Size have problem for category " + enum2 + ".");
                }
                return defaultValue;
            }
            if (useConnector)
            {
                Connector connector = GetConnectors(element, new[]
                    {
                        ConnectorType.End,
                        ConnectorType.Curve,
                        ConnectorType.Invalid
                    })
                    .FirstOrDefault();
                if (!(connector is null))
                {
                    // When the first connector is joined to another, the partner's diameter is
                    // used; otherwise the element's own connector is used.
                    Connector connected = GetConnectedConnector(connector);
                    defaultValue = GetConnectorDiameter(connected ?? connector);
                }
            }
            // The built-in parameter is read only when no fabrication or named parameter was
            // already chosen.
            if (parameter is null && pOut2 != BuiltInParameter.INVALID)
            {
                parameter = element.get_Parameter(pOut2);
            }
            // For example, a parameter value of 0.5 with lining thickness 0.02 and MakeNominal set
            // returns 0.5 + 0.04 = 0.54. If no parameter was found, the working defaultValue is
            // returned.
            return (parameter != null ? parameter.Value() : defaultValue) + (MakeNominal ? element.GetLiningThickness() * 2 : 0);
        }
        /// <summary>
        /// Width counterpart of GetSizeOrConnectorValue. Categories with no width source here are
        /// answered by that method.
        /// </summary>
        public static double GetSizeOrConnectorValueAlt(this Element element, bool isSysType = false, bool MakeNominal = false, double defaultValue = 0.0, bool throwOnFail = true)
        {
            throwOnFail = false;
            if (element == null || !element.IsValidObject)
            {
                return defaultValue;
            }
            BuiltInCategory enum2 = GetBuiltInCategory(element);
            Parameter parameter = null;

            BuiltInParameter pOut2 = BuiltInParameter.INVALID;
            bool builtInParameter = false;
            bool useConnector = false;
            bool unsupported = false;
            switch (enum2)
            {
                case BuiltInCategory.OST_DuctCurves:
                    // Ducts use the curve width parameter here, whatever isSysType says.
                    pOut2 = BuiltInParameter.RBS_CURVE_WIDTH_PARAM;
                    break;
                case BuiltInCategory.OST_FlexDuctCurves:
                case BuiltInCategory.OST_Conduit:
                case BuiltInCategory.OST_ConduitFitting:
                case BuiltInCategory.OST_PipeCurves:
                case BuiltInCategory.OST_FlexPipeCurves:
                case BuiltInCategory.OST_PipeFitting:
                    break;
                case BuiltInCategory.OST_FabricationPipework:
                    FabricationPart fabricationPart = (element as FabricationPart);
                    if (fabricationPart != null && !fabricationPart.IsAHanger())
                    {
                        parameter = element.get_Parameter(BuiltInParameter.FABRICATION_PART_DIAMETER_IN) ?? element.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM);
                    }
                    else if (fabricationPart != null)
                    {
                        useConnector = true;
                    }
                    else
                    {
                        unsupported = true;
                    }
                    break;
                case BuiltInCategory.OST_FabricationDuctwork:
                    // Fabrication ductwork tries the fabrication width first and then the generic
                    // curve width. If both are missing, the element is passed on to the diameter
                    // method.
                    parameter = element.get_Parameter(BuiltInParameter.FABRICATION_PART_WIDTH_IN) ?? element.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM);
                    break;
                case BuiltInCategory.OST_CableTray:
                    // Cable trays give width here, while the diameter method gives their height.
                    pOut2 = BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM;
                    break;
                case BuiltInCategory.OST_CableTrayFitting:
                case BuiltInCategory.OST_DuctFitting:
                    useConnector = true;
                    break;
                default:
                    unsupported = true;
                    break;
            }
            if (unsupported)
            {
                if (throwOnFail)
                {
                    throw new Exception("Connector Size have problem for category " + enum2 + ".");
                }
                return defaultValue;
            }
            if (useConnector)
            {
                Connector connector = GetConnectors(element, new[]
                    {
                        ConnectorType.End,
                        ConnectorType.Curve,
                        ConnectorType.Invalid
                    })
                    .FirstOrDefault();
                if (!(connector is null))
                {
                    builtInParameter = true;
                    Connector connected = GetConnectedConnector(connector);
                    // Same connector choice as the diameter method, but the width is read.
                    defaultValue = GetConnectorWidth(connected ?? connector);
                }
            }
            // Reached when neither a connector width nor a fabrication parameter was found,
            // including a fitting or hanger with no connector.
            if (!builtInParameter && parameter is null)
            {
                if (pOut2 == BuiltInParameter.INVALID)
                {
                    // Passes on the current defaultValue with throwOnFail false. The lining is
                    // added inside that call, so returning here keeps it from being added twice.
                    return element.GetSizeOrConnectorValue(isSysType, MakeNominal, defaultValue, false);
                }
                parameter = element.get_Parameter(pOut2);
            }
            // Same final step as the diameter method: the parameter value or the connector width,
            // plus twice the lining thickness when MakeNominal is set.
            return (parameter != null ? parameter.Value() : defaultValue) + (MakeNominal ? element.GetLiningThickness() * 2 : 0);
        }
    }
}
