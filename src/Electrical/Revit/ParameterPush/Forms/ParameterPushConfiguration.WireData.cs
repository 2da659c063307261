/*
 * These nested helpers copy wire data between a table-like parameter store and wire objects, one
 * row at a time. Each method takes a row index and a dictionary from parameter name to column
 * index, and writes or reads every cell through that pair. ParameterValueWriter and WireSizeWriter
 * turn a wire object into string cells, and WireSpecificationFactory reads a row back into a new
 * WireSpecificationData, using MaterialNameMatcher to pick the material. Each class has a public
 * document field that the caller must set before calling, because descriptions, parsing and
 * capacity lookups take it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Electrical;
using alleBex.Core.Revit.Electrical.Cables;
using alleBex.Core.Revit.ParameterPush;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Wires.WireSizing;
using alleBex.Core.Utility;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// Configuration form for push of values from specification to selected families
    /// </summary>
    internal sealed partial class ParameterPushConfiguration : ValidatableForm, IConfigurable<ParameterPushData>, IDialogSettings
    {
#region Class - ParameterValueWriter
        internal sealed partial class ParameterValueWriter
        {
            /// <summary>
            /// Passed to the core and containment description lookups, so it must be assigned
            /// before WriteParameters runs.
            /// </summary>
            public Autodesk.Revit.DB.Document document;

            /// <summary>
            /// Populates the wire specification data from the given dictionary parameters
            /// </summary>
            /// <param name="specData">The specification data object</param>
            /// <param name="parameters">The dictionary of parameter indexes</param>
            /// <param name="parameterRow">The current row index</param>
            /// <param name="wireData">The wire specification data</param>
            #region Method - void WriteParameters(IParameterStore specData, Dictionary<string, int> parameters, int parameterRow, WireSpecificationData wireData)
            internal void WriteParameters(IParameterStore specData, Dictionary<string, int> parameters, int parameterRow, WireSpecificationData wireData)
            {
                // Each cell goes to column parameters[name]. A name missing from the dictionary
                // throws KeyNotFoundException at that line, leaving the cells already written in
                // place.
                specData.setValue(parameterRow, parameters[Globals.wireSize_ParameterName], wireData.Size.ToString());
                // Aluminium becomes "AL"; any other conductor material value becomes "CU".
                specData.setValue(parameterRow, parameters[Globals.cuAl_ParameterName], (wireData.ConductorMaterial == ConductorMaterialTypes.Aluminium) ? "AL" : "CU");
                // The construction cell is always "SC", whatever wireData holds.
                specData.setValue(parameterRow, parameters[Globals.construction_ParameterName], "SC");
                specData.setValue(parameterRow, parameters[Globals.noOfRuns_ParameterName], wireData.NumberOfRuns.ToString());
                specData.setValue(parameterRow, parameters[Globals.voltageDropLimit_ParameterName], wireData.getVoltageDropLimit().ToString());
                specData.setValue(parameterRow, parameters[Globals.clauseNumber_ParameterName], wireData.ClauseNumber);
                specData.setValue(parameterRow, parameters[Globals.tableNumber_ParameterName], wireData.TableNumber);
                specData.setValue(parameterRow, parameters[Globals.nominalCurrent_ParameterName], wireData.NominalCurrent.ToString());
                var conductorCore = ConductorDatabase.CoreSpecificationData.GetDataByName(wireData.CoreTypeName);
                // Same material rule as the AL/CU cell, expressed as the suffix searched for in
                // the material database names.
                var materialName = (wireData.ConductorMaterial == ConductorMaterialTypes.Aluminium) ? "ALUMINIUM" : "COPPER";
                // Takes the first material whose Name ends with the chosen suffix; FirstOrDefault
                // gives null when none does, and that value is passed on as is.
                var conductorMaterial = ConductorDatabase.MaterialSpecificationData.FirstOrDefault(item => item.Name.EndsWith(materialName));
                // The cable type text is built from the core entry, the document, the global
                // language and the matched material.
                specData.setValue(parameterRow, parameters[Globals.cableType_ParameterName], conductorCore.getDescription(document, GlobalParameters.Instance.Language, conductorMaterial));
                specData.setValue(parameterRow, parameters[Globals.noOfCores_ParameterName], wireData.NumberOfCores.ToString());
                specData.setValue(parameterRow, parameters[Globals.protectiveDeviceRating_ParameterName], wireData.ProtectiveDeviceRating.ToString());
                specData.setValue(parameterRow, parameters[Globals.neutralSize_ParameterName], wireData.NeutralConductorSize.ToString());
                specData.setValue(parameterRow, parameters[Globals.containment_ParameterName], wireData.ContainmentType.getDescription(document, GlobalParameters.Instance.Language));
                specData.setValue(parameterRow, parameters[Globals.deratingFactor_ParameterName], ((decimal)wireData.getCableCapacityDeratingFactor()).ToString());
                specData.setValue(parameterRow, parameters[Globals.noOfGroups_ParameterName], wireData.NumberOfGroupedCables.ToString());
                // A null voltage drop is written as "0" rather than as an empty cell.
                specData.setValue(parameterRow, parameters[Globals.voltageDrop_Parameter], (wireData.VoltageDrop == null) ? "0" : wireData.VoltageDrop.ToString());
                // The accessories cell takes the containment item's ItemValue, while the
                // containment cell above takes its language description.
                specData.setValue(parameterRow, parameters[Globals.accessories_ParameterName], wireData.ContainmentTypeItem.ItemValue.ToString());
            }

            #endregion
        }

#endregion

#region Class - WireSpecificationFactory
        /// <summary>
        /// Reads one row of the store back into a new WireSpecificationData. materialNames and
        /// document must be set first: FirstOrDefault on a null materialNames throws
        /// ArgumentNullException.
        /// </summary>
        internal sealed class WireSpecificationFactory
        {
            public string[] materialNames;
            public Autodesk.Revit.DB.Document document;

            /// <summary>
            /// Reads a wire specification from the given row of the specification data
            /// </summary>
            /// <param name="specData">The specification data object</param>
            /// <param name="parameters">The dictionary of parameter indexes</param>
            /// <param name="parameterRow">The current row index</param>
            /// <returns>The wire specification data of the row</returns>
            #region Method - WireSpecificationData BuildWireSpecification(IParameterStore specData, Dictionary<string, int> parameters, int parameterRow)
            internal WireSpecificationData BuildWireSpecification(IParameterStore specData, Dictionary<string, int> parameters, int parameterRow)
            {
                // Columns are found by the text that ResourceStrings returns for each id, so the
                // dictionary keys must match that text. readText normalizes cells through
                // CellText, readRawText does not, and readNumber reads the cell as an int.
                string readRawText(int resourceId) => specData.getValue<string>(parameterRow, parameters[ResourceStrings.GetString(resourceId)]);
                string readText(int resourceId) => CellText.Normalize(readRawText(resourceId));
                int readNumber(int resourceId) => specData.getValue<int>(parameterRow, parameters[ResourceStrings.GetString(resourceId)]);

                // The matcher keeps the normalized material cell so that its method can serve as
                // the predicate for FirstOrDefault below.
                var matcher = new MaterialNameMatcher();
                matcher.materialName = readText(289795);

                var wireData = new WireSpecificationData();
                wireData.Size = readText(289748);
                // Picks the first candidate name that TextUtilities.AreEqual treats as equal to
                // the cell. With no match the material name stays null.
                wireData.ConductorMaterialName = materialNames.FirstOrDefault(matcher.MatchesMaterialName);
                wireData.Construction = readText(413820);
                // Core and containment parse the raw, unnormalized text together with the document
                // and a fresh options object.
                wireData.CoreType = ConnectorFilters.ParseSizeValue(readRawText(413701), document, CoreTypeOptions.Create());
                wireData.NumberOfRuns = readNumber(413839);
                wireData.RunSize = readText(413858);
                wireData.NumberOfCores = readNumber(413879);
                wireData.CoreSize = readText(413902);
                wireData.NumberOfNeutrals = readNumber(413927);
                wireData.NeutralConductorSize = readText(413948);
                wireData.NumberOfEarths = readNumber(413971);
                wireData.EarthConductorSize = readText(414000);
                wireData.NumberOfGroupedCables = readNumber(414031);
                wireData.ContainmentType = ConnectorFilters.ParseSizeValue(readRawText(414056), document, ContainmentOptions.Create());
                // The change-tracking state is set on the new object before it is returned.
                DestinationTabLinker.SetChangeState(wireData, (ChangeTrackerState)StateCodes.GetValue(132828));
                return wireData;
            }

            #endregion
        }

#endregion

#region Class - MaterialNameMatcher
        /// <summary>
        /// Holds one material name so that a single-argument method can be passed as a LINQ
        /// predicate.
        /// </summary>
        internal sealed class MaterialNameMatcher
        {
            public string materialName;

            internal bool MatchesMaterialName(string name)
            {
                // The comparison rule, such as case handling, is whatever TextUtilities.AreEqual
                // applies.
                return TextUtilities.AreEqual(name, materialName);
            }
        }

#endregion

#region Class - WireSizeWriter
        /// <summary>
        /// Writes one row of wire sizing data. document must be set before the call because the
        /// capacity map is built from it.
        /// </summary>
        internal sealed class WireSizeWriter
        {
            public Autodesk.Revit.DB.Document document;

            /// <summary>
            /// Populates the wire size data from the given dictionary parameters
            /// </summary>
            /// <param name="specData">The specification data object</param>
            /// <param name="parameters">The dictionary of parameter indexes</param>
            /// <param name="parameterRow">The current row index</param>
            /// <param name="wireData">The wire size data</param>
            #region Method - void WriteWireSize(IParameterStore specData, Dictionary<string, int> parameters, int parameterRow, WireSizeData wireData)
            internal void WriteWireSize(IParameterStore specData, Dictionary<string, int> parameters, int parameterRow, WireSizeData wireData)
            {
                // The category cell always gets the fixed text "Wire Sizing".
                specData.setValue(parameterRow, parameters[Globals.cableSizingCategoryName], "Wire Sizing");
                specData.setValue(parameterRow, parameters[Globals.cableRoute_ParameterName], wireData.Route.ToString());
                // This writer stores ContainmentTypeItem.ToString(), not the language description
                // that ParameterValueWriter writes to the same column.
                specData.setValue(parameterRow, parameters[Globals.containment_ParameterName], wireData.ContainmentTypeItem.ToString());
                // The size is written with two decimals, e.g. 2.5 becomes "2.50" and 16 becomes
                // "16.00". String.Format without a provider uses the current culture's decimal
                // separator.
                specData.setValue(parameterRow, parameters[Globals.wireSize_ParameterName], String.Format("{0:0.00}", wireData.Size));
                specData.setValue(parameterRow, parameters[Globals.noOfRuns_ParameterName], wireData.NumberOfRuns.ToString());
                // A new capacity map is built on each call from the project's wire capacity sheet
                // data.
                var capacityMapData = new WireCapacityMapData(document, 0, ProjectSpecificationData.Instance.WireCapacitySheetData);
                // The route is looked up by its CodeName, and that entry's Reference fills the
                // reference cell.
                var capacityMapRoute = capacityMapData.CableCapacityMapRouteData.GetDataByName(wireData.Route.CodeName);
                specData.setValue(parameterRow, parameters[Globals.reference_ParameterName], capacityMapRoute.Reference);
                specData.setValue(parameterRow, parameters[Globals.noOfCables_ParameterName], wireData.NumberOfCables.ToString());
            }

            #endregion
        }

#endregion

#region Class - DocumentContext
        internal sealed partial class DocumentContext
        {
            /// <summary>
            /// Holds the Revit document for code that shares this context.
            /// </summary>
            public Autodesk.Revit.DB.Document document;
        }

#endregion
    }
}
