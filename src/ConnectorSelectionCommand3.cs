using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// Disconnects a selected connector from the connector it is joined to.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ConnectorSelectionCommand3 : ExternalCommandBase
    {
        private static string helpLinkUrl;
        protected override string ButtonText => ConstantHolder115.GetString();
        protected override string LongDescription => TypeHolder070.GetString();
        protected override string ResourceName => ResourceStrings.Get(154175);

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string ToolTip => StaticHolder0905.GetString();

        public override Stream IconResource
        {
            get
            {
                return ResourceLoader2.GetEmbeddedFilestream(IconResourceNames.GetString(), ResourceStrings.Get(154214));
            }
        }

        /// <summary>
        /// Determines whether two connectors can be disconnected.
        /// </summary>
        /// <param name="connector1">First connector.</param>
        /// <param name="connector2">Second connector.</param>
        /// <returns>True if connectors can be disconnected; otherwise, false.</returns>
        protected override bool CanConnect(Connector connector1, Connector connector2)
        {
            // The pairing hook here answers with the disconnect check, not a connect check.
            return ExternalCommandBase.CanBeDisconnected(connector1, connector2);
        }

        /// <summary>
        /// Tries to select the connector pair to disconnect.
        /// </summary>
        /// <param name="uiDocument">UI document.</param>
        /// <param name="goodConnector">First selected connector.</param>
        /// <param name="badConnector">Connector joined to the first one.</param>
        /// <param name="elementName">Name reported by the connector selection.</param>
        /// <returns>True if both connectors were selected; otherwise, false.</returns>
        private bool TryToDisconnectNeutrals(UIDocument uiDocument, out Connector goodConnector, out Connector badConnector, ref string elementName)
        {
            // Out parameters must be set before any early return, so a failed pick leaves both as
            // null.
            goodConnector = null;
            badConnector = null;
            // The reset runs only when the document already has something selected.
            if (uiDocument.Selection.GetElementIds().Any())
            {
                ConnectorFilters.ResetSelection(uiDocument.Selection);
            }

            ElementFilter2 selectionFilter = SelfInstanceHolder04.Create(SharedHolder0172.GetString(), uiDocument.Document)
                .WithFeatures((SelectionConfigurationFeatures)StateCodes.GetConstant(31936), out SelectionFilter additionalSelectionOptions);
            ElementFilter2 includedIds = selectionFilter.IncludeIds(HasConnectors);
            if (!SelectionHelper.TryToSelectElementWithinAllebexConnectorElements(selectionFilter, uiDocument, StateCodes.GetConstant(31940) != 0, InstanceHolder0163.GetString(), out IEnumerable<Element> selectedElements, null, StateCodes.GetConstant(31944) != 0, StateCodes.GetConstant(31948) != 0))
            {
                return StateCodes.GetConstant(31952) != 0;
            }
            // Every picked element is wrapped with the same flag before choosing its connector.
            if (!TryToSelectFromNeutralConnectors(uiDocument, selectedElements.Select(c => new ItemRecord(c, StateCodes.GetConstant(124756) != 0)).ToArray(), out goodConnector, out elementName))
            {
                return StateCodes.GetConstant(31956) != 0;
            }
            // The second pick receives the ids of the elements chosen in the first pick.
            return TryToSelectConnectedConnector(uiDocument, goodConnector, PropertyInspector.GetString(), out badConnector, Sequences.ToSet<ElementId>(ConnectorFilters.GetElementIds(selectedElements)));
        }

        /// <summary>
        /// Null, invalid or excluded elements get the fixed fallback result. An element with no
        /// connectors gives false, since Any is false on an empty sequence.
        /// </summary>
        private static bool HasConnectors(Element element)
        {
            if (element != null && StaticHolder0253.IsValid(element) && !SlotHolder104.IsExcluded(element))
            {
                return ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>())
                    .Any(connector => (ConnectorFilters.IsAttached(connector) ? 1 : 0) == StateCodes.GetConstant(124752));
            }
            return StateCodes.GetConstant(124748) != 0;
        }

        /// <summary>
        /// Executes the command to disconnect the selected connectors.
        /// </summary>
        /// <param name="commandData">Command data containing application and document.</param>
        /// <param name="message">Message string (ref parameter).</param>
        /// <param name="elements">Set of selected elements.</param>
        /// <returns>Command result.</returns>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document document = commandData.Application.ActiveUIDocument.Document;
            // Passed by ref so the selection steps can replace it. A non-empty value is shown when
            // the loop ends.
            string elementName = MessageIcons.Value;
            // Repeats pick and disconnect. The only way out is a failed or cancelled selection.
            while (true)
            {
                if (!TryToDisconnectNeutrals(commandData.Application.ActiveUIDocument, out Connector goodConnector, out Connector badConnector, ref elementName))
                {
                    // An empty message ends the command without a dialog.
                    if (!string.IsNullOrEmpty(elementName))
                    {
                        MessageDialog.Show(elementName, MessageIcons.Value);
                    }
                    return (Result)StateCodes.GetConstant(31960);
                }

                // Each pair gets its own transaction, so every disconnect is a separate undo step.
                using (Transaction transaction = new Transaction(document, CommandName))
                {
                    transaction.Start();
                    // Short-circuit: wiring is deleted only after the disconnect succeeds. If
                    // deletion fails, the rollback also undoes the disconnect.
                    if (TryToDisconnect(goodConnector, badConnector, document) && TryToDeleteDisconnectElectricalNeutralMarshal(goodConnector, badConnector, document))
                    {
                        transaction.Commit();
                        continue;
                    }
                    // After a rollback the loop still continues, so the user is prompted again
                    // rather than the command ending.
                    transaction.RollBack();
                }
            }
        }

        /// <summary>
        /// Asks for the connector to disconnect among the connectors of the picked elements.
        /// </summary>
        private static bool TryToSelectFromNeutralConnectors(UIDocument uiDocument, ItemRecord[] records, out Connector goodConnector, out string elementName)
        {
            return TryPickSourceConnector(uiDocument, records, out goodConnector, out elementName);
        }

        /// <summary>
        /// The connector joined to the chosen one: the only one there is, or the one whose element
        /// the user picks next.
        /// </summary>
        private static bool TryToSelectConnectedConnector(UIDocument uiDocument, Connector goodConnector, string prompt, out Connector badConnector, HashSet<ElementId> elementIds)
        {
            badConnector = null;
            Connector[] joined = goodConnector.AllRefs.Cast<Connector>().Where(connector => connector.Owner.Id != goodConnector.Owner.Id).ToArray();
            if (joined.Length <= 1)
            {
                badConnector = joined.FirstOrDefault();
                return badConnector != null;
            }
            Reference reference;
            try
            {
                reference = uiDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, prompt);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return false;
            }
            badConnector = joined.FirstOrDefault(connector => connector.Owner.Id == reference.ElementId);
            return badConnector != null;
        }

        private bool TryToDisconnect(Connector goodConnector, Connector badConnector, Document document)
        {
            if (!CanConnect(goodConnector, badConnector))
            {
                return false;
            }
            goodConnector.DisconnectFrom(badConnector);
            return true;
        }

        /// <summary>
        /// No wiring is kept between the two connectors, so there is nothing to delete.
        /// </summary>
        private static bool TryToDeleteDisconnectElectricalNeutralMarshal(Connector goodConnector, Connector badConnector, Document document)
        {
            return true;
        }
    }
}
