/*
 * For each element reported as changed in the update data, picks an outcome code from which cast
 * helper succeeds (conduit, cable tray, duct, flexible pipe) and, for some kinds, from whether the
 * element's name is in one of several name sets. A nonzero outcome selects how a text value is
 * built from the type's parameter and, in some cases, from the element's own parameters passed
 * through FormatDisplayValue. That text is then written back to the element with
 * ConnectorFilters.SetParameter. The name sets are rebuilt on every Execute call before the loop
 * and shared by all elements in that call.
 */
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.SystemFamilies;

using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Sets a parameter on new and modified conduits, cable trays, ducts and flexible pipes
    /// </summary>
    internal sealed class ElementParameterUpdater : ParameterUpdaterBase
    {
        #region "Constructor"
        public ElementParameterUpdater()
        {
        }
        #endregion

        /// <summary>
        /// Reads the document and the changed elements once, then handles each element on its own,
        /// so one element's result never affects another's.
        /// </summary>
        internal override void Execute(
            object sender,
            Autodesk.Revit.DB.UpdaterData data)
        {
            Document activeDoc = data.GetDocument();
            IEnumerable<Element> modifiedElements = ConnectorFilters.GetChangedElements<Element>(data);

            // All four sets come from entry lists of the same instance and are built once per
            // call, so each test in the loop is a set lookup. typeNames serves both the conduit
            // and the flexible-pipe branches.
            SystemTypeDataEntry[] entries = SingletonHolder0692.GetEntries(SingletonHolder0615.GetInstance());
            HashSet<string> typeNames = Sequences.ToSet<string>(entries.Select(entry => SingletonHolder1187.GetName(entry)));
            HashSet<string> familyNames = Sequences.ToSet<string>(SystemTypeEntries.GetEntries(SingletonHolder0615.GetInstance()).Select(entry => SingletonHolder1187.GetName(entry)));
            HashSet<string> categoryNames = Sequences.ToSet<string>(InstanceHolder413.GetEntries(SingletonHolder0615.GetInstance()).Select(entry => SingletonHolder1187.GetName(entry)));
            HashSet<string> parameterNames = Sequences.ToSet<string>(SingletonHolder0757.GetEntries(SingletonHolder0615.GetInstance()).Select(entry => SingletonHolder1187.GetName(entry)));

            foreach (Element modifiedElement in modifiedElements)
            {
                UpdateOutcome outcome;
                // The first cast that succeeds decides the branch. An element that matches none of
                // them gets the same fallback code as unmatched ducts and flexible pipes.
                if (ConduitCast.AsConduit(modifiedElement) != null)
                {
                    outcome = (UpdateOutcome)(Holder121.Contains(typeNames, ConnectorFilters.GetName(modifiedElement))
                        ? StateCodes.GetConstant(53860)
                        : StateCodes.GetConstant(53856));
                }
                else if (CableTrayCaster.TryCastToCableTray(modifiedElement) != null)
                {
                    outcome = (UpdateOutcome)StateCodes.GetConstant(53864);
                }
                else if (DuctCaster.TryAsDuct(modifiedElement) != null)
                {
                    // For ducts the checks run in order: exact equality with one value, then
                    // categoryNames, then parameterNames. A name found in both sets therefore gets
                    // the category outcome.
                    if (StringEquality.AreEqual(ConnectorFilters.GetName(modifiedElement), Holder0692.GetValue()))
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53868);
                    else if (Holder121.Contains(categoryNames, ConnectorFilters.GetName(modifiedElement)))
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53872);
                    else if (Holder121.Contains(parameterNames, ConnectorFilters.GetName(modifiedElement)))
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53876);
                    else
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53888);
                }
                else if (FlexPipeCasts.TryCastToFlexPipe(modifiedElement) != null)
                {
                    // familyNames is tested before typeNames, so a name in both sets takes the
                    // family outcome.
                    if (Holder121.Contains(familyNames, ConnectorFilters.GetName(modifiedElement)))
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53880);
                    else if (Holder121.Contains(typeNames, ConnectorFilters.GetName(modifiedElement)))
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53884);
                    else
                        outcome = (UpdateOutcome)StateCodes.GetConstant(53888);
                }
                else
                {
                    outcome = (UpdateOutcome)StateCodes.GetConstant(53888);
                }

                // An outcome of zero skips the write entirely, leaving the element's parameter as
                // it was.
                if (outcome != 0)
                {
                    // The text is read from the element's type, which is looked up by type id in
                    // the active document. Every case of the switch below uses it.
                    string typeValue = SingletonHolder06810.GetString(
                        CamelCaseNaming.GetParameter(
                            ReminderService.GetElement(activeDoc, SingletonHolder0999.GetTypeId(modifiedElement)),
                            (BuiltInParameter)StateCodes.GetConstant(53892)));

                    string markValue;
                    // Subtracting a base constant turns the outcome into a small index. Cases 0
                    // and 3 format one element parameter with typeValue through the same resource
                    // format. Case 1 uses a different formatter with two element parameters. Cases
                    // 2 and 4 use typeValue alone, and any other index reaches default.
                    switch ((int)outcome - StateCodes.GetConstant(53896))
                    {
                        case 0:
                            markValue = MessageFormatter2.Format(
                                ResourceStrings.GetString(4711),
                                FormatDisplayValue(ThemeCatalog.GetValue(CamelCaseNaming.GetParameter(modifiedElement, (BuiltInParameter)StateCodes.GetConstant(53900)))),
                                typeValue);
                            break;

                        case 1:
                            markValue = ReportBuilder2.Format(
                                ConstantHolder27.GetValue(),
                                FormatDisplayValue(ThemeCatalog.GetValue(CamelCaseNaming.GetParameter(modifiedElement, (BuiltInParameter)StateCodes.GetConstant(53904)))),
                                FormatDisplayValue(ThemeCatalog.GetValue(CamelCaseNaming.GetParameter(modifiedElement, (BuiltInParameter)StateCodes.GetConstant(53908)))),
                                typeValue);
                            break;

                        case 2:
                            markValue = typeValue;
                            break;

                        case 4:
                            markValue = typeValue;
                            break;

                        case 3:
                            markValue = MessageFormatter2.Format(
                                ResourceStrings.GetString(4711),
                                FormatDisplayValue(ThemeCatalog.GetValue(CamelCaseNaming.GetParameter(modifiedElement, (BuiltInParameter)StateCodes.GetConstant(53912)))),
                                typeValue);
                            break;

                        default:
                            // The default still leads to a write, so the parameter is set to an
                            // empty string rather than left unchanged.
                            markValue = "";
                            break;
                    }

                    // A null markValue is passed on as null. Any other value goes through Apply
                    // first. The boolean flag and the scope both come from constants.
                    ConnectorFilters.SetParameter(
                        modifiedElement,
                        ResourceStrings.GetString(20284),
                        markValue != null ? InstanceHolder723.Apply(markValue) : null,
                        StateCodes.GetConstant(53916) != 0,
                        (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(53920));
                }
            }
        }

        /// <summary>
        /// Replaces one character throughout, then one resource text with another. Because the text
        /// replacement runs second, it sees the already-replaced characters. It is applied to
        /// element parameter values but not to typeValue.
        /// </summary>
        internal static string FormatDisplayValue(string value)
        {
            return InstanceHolder07410.ReplaceText(
                InstanceHolder0929.ReplaceChar(value, (char)StateCodes.GetConstant(53924), (char)StateCodes.GetConstant(53928)),
                ResourceStrings.GetString(2531),
                ResourceStrings.GetString(255075));
        }
    }
}
