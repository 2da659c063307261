/*
 * A Revit external command that collects the elements the base class reports as colored in the
 * view taken from the command data, then clears their graphic overrides in that view, passes their
 * ids to a helper and hands them to SetColoredElements. All of this runs inside one transaction.
 * The button text, tooltip, description and icon come from resource lookups.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode lets Execute start its own transaction through RunInTransaction.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    sealed class HideElementsCommand : ColoredElementsCommandBase
    {
        protected override string ButtonText
        {
            get
            {
                return SingletonHolder0314.Get();
            }
        }

        public override string ToolTip
        {
            get
            {
                return Holder0332.Get(SingletonHolder096.Get(), ResourceStrings.GetString(274669));
            }
        }

        public override string Description
        {
            get
            {
                return ResourceStrings.GetString(287077);
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                return ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(287233));
            }
        }

        #region Overrides

        protected override Result Execute(ExternalCommandData extCommandData, ref string message, ElementSet elements)
        {
            View activeView = InstanceHolder0027.Invoke(extCommandData);
            Document activeDocument = SelfHolder0342.Invoke(activeView);
            IList<ElementId> elementIds = GetColoredElements(activeView);

            // If no ids were collected, the command returns early and opens no transaction.
            if (Sequences.None(elementIds))
            {
                return (Result)StateCodes.GetConstant(66828);
            }

            // The transaction name is formatted from a resource string, the command name and the
            // view's name.
            string transactionName = MessageFormatter2.Get(ResourceStrings.GetString(287272), CommandName, NameGetter.Invoke(activeView));

            ConnectorFilters.RunInTransaction(activeDocument, transactionName, () =>
            {
                // The two flags are numeric constants turned into bools, where nonzero means true,
                // and null fills the third argument.
                ConnectorFilters.ClearGraphicOverrides(
                    activeView,
                    ConnectorFilters.GetElements(elementIds, activeDocument),
                    null,
                    StateCodes.GetConstant(132584) != 0,
                    StateCodes.GetConstant(132588) != 0);
                LazyInstanceHolder.Invoke(elementIds);
                SetColoredElements(activeView, elementIds);
            });

            return (Result)StateCodes.GetConstant(66832);
        }

        #endregion
    }
}
