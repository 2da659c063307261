/*
 * Runs a Revit command that has the user pick connector-bearing elements or assembly instances,
 * prepares them, and rotates the prepared elements about a line within one transaction. The static
 * LastExecutedOn keeps a key built from the picked elements and the two points that define the
 * rotation line. When the check on the new and stored keys passes, the anchor link and the
 * selection are refreshed and a new line is stored; otherwise the stored line is reused. A message
 * is then sent for each assembly found during preparation.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using alleBex.Core.Revit.Settings;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed partial class SpoolCommand : CommandBase2
    {
        public SpoolCommand()
        {
        }

        protected override string ButtonText => SingletonHolder0456.Call();

        public override string ClassName => Holder0332.Call(ClassPrefixHolder.Call(), new ToolCommand32().TransactionName);

        protected override string LongDescription => ResourceStrings.GetString(19316);

        internal static string HelpLinkUrl { get; set; }

        public override string ToolTip => StaticHolder852.Call();

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Call(), ResourceStrings.GetString(19345));

        internal static Func<SpoolCommandBase> GetGenerateSpoolCommand { get; set; }

        /// <summary>
        /// Static, so it persists between runs of this command while the class is loaded.
        /// </summary>
        private static SelectionResult LastExecutedOn { get; set; }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var uidoc = SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData));
            var document = SelfHolder0342.Invoke(InstanceHolder0027.Invoke(commandData));

            // The chosen constant scales the rotation angle computed for RotateElements, so
            // holding the modifier changes only how far the elements turn.
            int multiplier = ControlBindings.IsMultiSelectModifierDown(uidoc)
                ? StateCodes.GetConstant(2004)
                : StateCodes.GetConstant(2000);

            var selectionFilter = SelfInstanceHolder04.Invoke(SharedHolder0172.Call(), document)
                .WithFeatures((SelectionConfigurationFeatures)StateCodes.GetConstant(2008), out _);
            // Elements that are not assemblies pass only when they have at least one connector of
            // any type, since an empty type array is given; for assemblies a constant decides.
            selectionFilter.AddFilter(element => AssemblyInstanceCaster.Cast(element) == null
                ? ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>()).Any()
                : StateCodes.GetConstant(118728) != 0);

            Element[] spoolElements;

            // A failed pick, a failed preparation or an empty prepared set each returns at once,
            // before any transaction or stored state is touched.
            if (!SelectionHelper.TryPick(selectionFilter,
                    uidoc,
                    StateCodes.GetConstant(2012) != 0,
                    InstanceHolder963.Call(),
                    out IEnumerable<Element> pickedElements,
                    null,
                    StateCodes.GetConstant(2016) != 0,
                    StateCodes.GetConstant(2020) != 0)
                || !TryPrepareElements(pickedElements.ToArray(), out spoolElements, out AssemblyInstance[] assemblies)
                || Sequences.None(spoolElements))
            {
                return (Result)StateCodes.GetConstant(2024);
            }

            // The key is sorted, so pick order does not matter: picking elements with values 12
            // then 5 gives 5 and 12, joined by the resource separator.
            var strings = SequenceHelpers.JoinToString(
                pickedElements
                    .Select(x => ConnectorFilters.GetIntegerValue(ConstantHolder632.Invoke(x)))
                    .OrderBy(x => x),
                ResourceStrings.GetString(19384));

            // With nothing stored yet, MessageIcons.Value is compared in place of a previous key.
            var lastElementIds = LastExecutedOn == null
                ? MessageIcons.Value
                : LastExecutedOn.ElementIds;

            if (StaticHolder0663.Call(strings, lastElementIds))
            {
                // Cleared first, so a missing anchor returns with nothing stored and the next run
                // takes this branch again.
                LastExecutedOn = null;

                ConnectorLink connectorElement = FindAnchorLink(uidoc, spoolElements);

                if (connectorElement == null)
                {
                    return (Result)StateCodes.GetConstant(2028);
                }

                // The selection is replaced with exactly the picked elements.
                ConnectorFilters.ResetSelection(Holder0284.Invoke(uidoc));
                StaticHolder882.Invoke(Holder0284.Invoke(uidoc), ConnectorFilters.GetIds(pickedElements).ToList());

                // The stored points come from the anchor link and its direction, so later runs
                // that skip this branch reuse the same line.
                LastExecutedOn = new SelectionResult
                {
                    ElementIds = strings,
                    DirectionPoints = (Juniper2.Invoke(Holder0644.Invoke(connectorElement)), connectorElement.GetDirection()),
                };
            }

            var directionPoints = LastExecutedOn.DirectionPoints;
            Line placementLine = IndigoHolder2.Call(directionPoints.Item1, directionPoints.Item2);

            ConnectorFilters.RunInTransaction(document, TransactionName, () =>
            {
                // Only the prepared spool elements are rotated, not the raw pick.
                ElementId[] ids = ConnectorFilters.GetIds(spoolElements).ToArray();

                // The angle is the multiplier times a value read from ImportWizard times a ratio
                // of two constants, so doubling the multiplier doubles the turn.
                ElementExtensions.RotateElements(document,
                    ids,
                    placementLine,
                    multiplier * InstanceHolder0398.Invoke(ImportWizard.Call()) * StateCodes.GetDouble(118736) / StateCodes.GetDouble(118744));
            });

            // Runs after the transaction has finished, sending one AssemblyPlaced message per
            // assembly on a newly obtained channel.
            SequenceHelpers.ForEach(assemblies, assemblyInstance =>
            {
                var channel = FernTrough.Call();

                var placed = new AssemblyMessages.AssemblyPlaced();
                AssemblyIdSetter.Invoke(placed, ConstantHolder632.Invoke(assemblyInstance));
                StaticHolder0337.Invoke(placed, SingletonHolder01612.Invoke(assemblyInstance));
                Holder040.Invoke(placed, TransactionName);

                channel.Send(placed);
            });

            return (Result)StateCodes.GetConstant(2032);
        }

        /// <summary>
        /// Pairs the selection key with the two points used to rebuild the rotation line.
        /// </summary>
        private sealed class SelectionResult
        {
            public string ElementIds { get; set; }

            public (XYZ, XYZ) DirectionPoints { get; set; } = default;
        }
    }
}
