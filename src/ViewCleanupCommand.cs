/*
 * A Revit external command that applies a graphic-override cleanup to elements in the active view.
 * Execute copies the active view, document and current selection into a CleanupState. If the
 * modifier key is held and the user confirms, it swaps the selection for ids built from the
 * document and active view id. When any ids remain, ApplyCleanup runs inside a transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction, so edits must go through
    /// RunInTransaction.
    /// </summary>
    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class ViewCleanupCommand : CommandBase2
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the command.
        /// </summary>
        static string _helpLinkUrl;
        internal static string HelpLinkUrl
        {
            get { return _helpLinkUrl; }
            set { _helpLinkUrl = value; }
        }

        public ViewCleanupCommand()
        {
        }

        protected override string ButtonText
        {
            get { return "4: Check/Fix Exported" + System.Environment.NewLine + "C&torraVex"; }
        }

        protected override string LongDescription
        {
            get { return DescriptionHolder.Invoke(); }
        }

        public override string ToolTipText
        {
            get { return StateHolder1062.Invoke(); }
        }

        public override System.IO.Stream IconResource => System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("torraVex.Resources.4-Fix-Exported.ico");

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Gathers the view, document and ids in one object so that the parameterless Action
            // can reach them.
            var state = new CleanupState();
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            state.ActiveView = uidoc.ActiveView;
            state.OwnerDocument = uidoc.Document;
            state.ElementIds = uidoc.Selection.GetElementIds();
            // If the user declines, the original selection is kept.
            if (ControlBindings.IsMultiSelectModifierDown(uidoc))
            {
                if (MessageDialog.Confirm(PeakHolder.Invoke(), CommandName))
                {
                    state.ElementIds = InstanceHolder0942.Get(SelfHolder1054.Invoke(Holder0623.Invoke(state.OwnerDocument, state.ActiveView.Id)));
                }
            }
            // An empty set opens no transaction and changes nothing.
            if (state.ElementIds.Any())
            {
                ConnectorFilters.RunInTransaction(state.OwnerDocument, CommandName, new Action(state.ApplyCleanup));
            }
            // The same looked-up result is returned whether or not the cleanup ran.
            return (Result)StateCodes.GetConstant(23892);
        }

        private sealed class CleanupState
        {
            public View ActiveView;
            public ICollection<ElementId> ElementIds;
            public Document OwnerDocument;

            public CleanupState()
            {
            }

            internal void ApplyCleanup()
            {
                // Each flag is true when its looked-up constant is non-zero.
                ConnectorFilters.ClearGraphicOverrides(ActiveView, ConnectorFilters.GetElements(ElementIds, OwnerDocument), null, StateCodes.GetConstant(123060) != 0, StateCodes.GetConstant(123064) != 0);
            }
        }
    }
}
