/*
 * Implements a Revit command that disconnects connectors on elements the user selects, in one of
 * two modes chosen by whether the multi-select modifier is down when it starts. In the default
 * mode the user picks several elements through a shared selection filter. Every connector they
 * carry is then passed to ConnectorFilters.Disconnect in one transaction, followed by a refresh.
 * In the modifier mode a dictionary maps face label text to connectors, filled as the filter's
 * callback tests references. Each pick then drops the affected entries and disconnects that one
 * connector in its own transaction, repeating until picking stops.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class ConnectorSelectionCommand4 : CommandBase2
    {
        protected override string ButtonText => "";

        public override string ToolTip => SharedInstanceHolder82.GetValue();

        protected override string LongDescription => ResourceStrings.GetString(153918);

        public static string HelpLinkUrl { get; set; }

        public override string ClassName => SingletonHolder0415.GetValue();

        public override System.IO.Stream IconResource
        {
            // GetManifestResourceStream returns null when no resource has this name.
            get => GetType().Assembly.GetManifestResourceStream("alleBex.Icons.Light.ValueCopyMain_Reverse.png");
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiapp = commandData.Application;
            Autodesk.Revit.UI.UIDocument uiDocument = uiapp.ActiveUIDocument;
            Autodesk.Revit.DB.Document revitDocument = uiDocument.Document;
            // Read once at start, so the mode cannot change partway through the command.
            bool multiSelect = ControlBindings.IsMultiSelectModifierDown(uiDocument);

            // Pairs each connector whose origin lies on a face of the element's geometry with that
            // face's label text. Connectors with no matching face are skipped, and an element with
            // null geometry yields nothing. As an iterator it runs only when enumerated.
            IEnumerable<(string Name, Connector Connector)> EnumerateConnectors(Element element)
            {
                ElementGeometry geometry = ConnectorFilters.ToContext(element, null, StateCodes.GetConstant(150072) != 0);
                if (geometry == null)
                {
                    yield break;
                }

                foreach (Connector con in ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>()))
                {
                    if (geometry.TryFindFace(con.Origin, out Face face, null, StateCodes.GetConstant(150080) != 0, null))
                    {
                        var text = FabricationExtensions.GetLabelText(revitDocument, face.Reference);
                        yield return (text, con);
                    }
                }
            }

            // One filter serves both modes; the modifier mode passes it to InstanceHolder0433
            // together with AllowReference before picking.
            ElementFilter2 filter = SelfInstanceHolder04.Invoke(SharedHolder0172.GetValue(), revitDocument)
                .GetSelectionFilter((Core.Revit.Settings.SelectionConfigurationFeatures)StateCodes.GetConstant(31796), out Core.Revit.SelectionFilter.SelectionFilter _);

            if (!multiSelect)
            {
                if (!SelectionHelper.TryPickObjects(filter, uiDocument, StateCodes.GetConstant(31800) != 0, SlotHolder262.GetValue(), out IEnumerable<Element> pickedElements, null, StateCodes.GetConstant(31804) != 0, StateCodes.GetConstant(31808) != 0))
                {
                    // A failed pick returns before any transaction is opened.
                    return (Result)StateCodes.GetConstant(31812);
                }

                // All disconnects and the refresh share one transaction.
                ConnectorFilters.RunInTransaction(revitDocument, TransactionName, () =>
                {
                    SequenceHelpers.ForEach(pickedElements.SelectMany(element => ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>())), ReleaseConnector);
                    ConnectorFilters.Refresh(Holder0284.Invoke(uiDocument));
                });
            }
            else
            {
                // Keys are label texts, so two connectors with the same label keep only the last
                // one registered.
                var connectorsByKey = new Dictionary<string, Connector>();

                void RegisterConnectors(Element element)
                {
                    foreach (var elementInfo in EnumerateConnectors(element))
                    {
                        connectorsByKey[elementInfo.Name] = elementInfo.Connector;
                    }
                }

                void RemoveConnectors(Element element)
                {
                    foreach (var elementInfo in EnumerateConnectors(element))
                    {
                        connectorsByKey.Remove(elementInfo.Name);
                    }
                }

                // Registers the element's connectors before the lookup, so a connector is found
                // the first time its element is tested.
                bool AllowReference(Reference reference, XYZ position)
                {
                    RegisterConnectors(revitDocument.GetElement(reference));
                    if (connectorsByKey.TryGetValue(FabricationExtensions.GetLabelText(revitDocument, reference), out Connector connector))
                    {
                        return ConnectorFilters.IsConnected(connector);
                    }

                    return StateCodes.GetConstant(124628) != 0;
                }

                InstanceHolder0433.Invoke(filter, AllowReference);

                while (SelectionHelper.TryPickObject(filter, uiDocument, (ObjectType)StateCodes.GetConstant(31816), StaticHolder0647.GetValue(), out Reference reference, StateCodes.GetConstant(31820) != 0))
                {
                    // The indexer throws if the label was never registered, so this depends on
                    // AllowReference having filled the entry for this reference.
                    Connector targetConnector = connectorsByKey[FabricationExtensions.GetLabelText(revitDocument, reference)];
                    // Both ends' entries are dropped so the next AllowReference call re-registers
                    // them after the disconnect.
                    RemoveConnectors(targetConnector.Owner);
                    RemoveConnectors(ConnectorFilters.GetConnectedOwner(targetConnector));

                    // The disconnect runs through RetryHelper with two StateCodes values as its
                    // last arguments, inside its own transaction per pick.
                    ConnectorFilters.RunInTransaction(revitDocument, TransactionName, () =>
                        RetryHelper.TryWithRetry(() => ConnectorFilters.Disconnect(targetConnector), null, null, StateCodes.GetConstant(124632), StateCodes.GetConstant(124636)));
                }
            }

            return (Result)StateCodes.GetConstant(31824);
        }

        /// <summary>
        /// Method group handed to SequenceHelpers.ForEach in the default mode.
        /// </summary>
        private static void ReleaseConnector(Connector connector) => ConnectorFilters.Disconnect(connector);
    }
}
