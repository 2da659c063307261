/*
 * Lets the user edit clearance settings, pick elements in one of three placement modes and pass
 * the resulting element groups with the settings to ClearanceHelper.MoveClearance. Execute runs in
 * a fixed order: settings dialog, then storing the settings, then clearing the selection, then
 * mode-specific picking, then clearing the selection again and calling MoveClearance. Cancelling
 * the dialog or any pick returns Result.Cancelled before MoveClearance runs. IsEligibleElement and
 * IsSelectableElement are the predicates that limit which elements each pick accepts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Electrical.Revit.Clearance;
using alleBex.Electrical.Revit.Clearance.Forms;
using alleBex.Revit;
using Application = Autodesk.Revit.ApplicationServices.Application;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ClearanceCommand : CommandBase2
    {
        protected override string ButtonText => CommandResources.MoveProtectiveDeviceClearanceZonesButtonText();
        public override string ToolTip => CommandResources.MoveProtectiveDeviceClearanceZonesTooltipText();
        public override Stream IconResource => typeof(CommandBase2).Assembly.GetManifestResourceStream(CommandResources.ClearanceZonesIconResourceAssemblyName());
        public override string HelpUrl => CommandResources.MoveProtectiveDeviceClearanceZonesInternalName();

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            Document document = uidoc.Document;
            ClearanceSettings settings = ClearanceSettingsStore.Current.Settings;
            // The final true argument and the main window handle go to the dialog; a false result
            // means the user backed out, so nothing has been picked or moved yet.
            if (!ClearanceSettingsDialog.TryEditSettings(ActiveDocumentContext.MainWindowHandle, this, ref settings, true))
                return Result.Cancelled;

            // The edited settings are stored before any picking, so they are kept even if a later
            // pick is cancelled.
            ClearanceSettingsStore.Current.Settings = settings;
            Predicate<Element>[] filters = { IsEligibleElement };
            var selectionFilter = new ElementFilter2(filters);

            // Only the two path modes clear an existing selection first; Selection mode leaves it
            // as it is.
            if (Sequences.IsAnyOf(settings.PlacementMode, new[] { PlacementModes.EntirePath, PlacementModes.BetweenElements })
                && uidoc.Selection.GetElementIds().Count > 0)
                ConnectorFilters.ClearSelection(uidoc.Selection);

            var allClearances = new List<IEnumerable<Element>>();
            IEnumerable<Element> selected;

            switch (settings.PlacementMode)
            {
                case PlacementModes.EntirePath:
                    if (!SelectionHelper.TrySelectMultiple(selectionFilter, uidoc, false, CommandResources.ClearanceZonesSelectPathElementPrompt(), out selected, null, true, true))
                        return Result.Cancelled;

                    // Only the first picked element seeds the path, and IsEligibleElement decides
                    // which connected elements belong to it.
                    allClearances.Add(ConnectedElements.GetEntirePath(selected.First(), IsEligibleElement));
                    break;
                case PlacementModes.BetweenElements:
                    selectionFilter.With(IsSelectableElement);

                    if (!SelectionHelper.TrySelectMultiple(selectionFilter, uidoc, false, CommandResources.ClearanceZonesSelectStartElementPrompt(), out selected, null, true, true))
                        return Result.Cancelled;

                    Element elementToMove = selected.First();
                    // Builds the path from the start element so the second pick can be limited to
                    // elements on that same path.
                    ParameterOptions path = ParameterOptions.From(elementToMove, true, ClearanceHelper.IsClearanceHost);
                    HashSet<ElementId> pathIds = Sequences.ToSet(path.ElementIds);
                    ConnectorFilters.ClearSelection(uidoc.Selection);

                    // An end element must be on the start element's path, be a clearance host and
                    // pass IsSelectableElement; all three predicates are combined.
                    Predicate<Element>[] endFilters = { element => pathIds.Contains(element.Id), ClearanceHelper.IsClearanceHost, IsSelectableElement };

                    if (!SelectionHelper.TrySelectMultiple(new ElementFilter2(endFilters), uidoc, false, CommandResources.ClearanceZonesSelectEndElementPrompt(), out selected, null, true, true))
                        return Result.Cancelled;

                    // Only the elements between the start and end picks form the single group.
                    allClearances.Add(path.Between(elementToMove, selected.First()));
                    break;
                case PlacementModes.Selection:
                    selectionFilter.With(element => !ClearanceHelper.IsClearanceZone(element));

                    if (!SelectionHelper.TrySelectMultiple(selectionFilter, uidoc, true, CommandResources.ClearanceZonesSelectElementsPrompt(), out selected, null, true, true))
                        return Result.Cancelled;

                    // Each element group from the picked elements becomes its own entry in
                    // allClearances.
                    SequenceHelpers.ForEach<Element[]>(ConnectorFilters.ToElementGroups(selected), allClearances.Add);
                    // This changes only the settings object passed on to MoveClearance; the store
                    // was assigned earlier at the settings step.
                    settings.PlacementMode = PlacementModes.EntirePath;
                    break;
            }

            ConnectorFilters.ClearSelection(uidoc.Selection);

            ClearanceHelper.MoveClearance(document, allClearances, null, settings);

            return Result.Succeeded;
        }

        /// <summary>
        /// True only for a clearance host without connectors that ClearanceElementRules does not
        /// exclude; every other element gives false.
        /// </summary>
        internal static bool IsEligibleElement(Element element)
        {
            if (ClearanceHelper.IsClearanceHost(element) && !ConnectorFilters.HasConnectors(element))
                return !ClearanceElementRules.Instance.Excludes(element);
            return false;
        }

        internal static bool IsSelectableElement(Element element)
        {
            return ConnectorFilters.IsConnectable(element);
        }
    }
}
