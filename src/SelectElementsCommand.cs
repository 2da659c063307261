/*
 * A Revit command that has the user pick elements, asks for confirmation, then in one transaction
 * pushes parameters onto each picked element's children that pass a category filter. Button text,
 * class name, tooltip and icon all come from resource lookups. Execute returns early with a
 * looked-up result code when selection or confirmation fails, before any model change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means the command opens its own transaction, which Execute does
    /// through ConnectorFilters.RunInTransaction.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class SelectElementsCommand : CommandBase2
    {
        public SelectElementsCommand()
        {
        }

        protected override string ButtonText
        {
            get
            {
                return RosyLantern.Get();
            }
        }

        public override string ClassName
        {
            get
            {
                return Holder0332.Combine(InstanceHolder953.Get(), ResourceStrings.GetString(276712));
            }
        }

        public override string ToolTip
        {
            get
            {
                return ResourceStrings.GetString(276940);
            }
        }

        public override Stream IconResource
        {
            get
            {
                return ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.GetString(277053));
            }
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = SelfHolder0123.Get(InstanceHolder01811.Get(commandData));
            Document document = SelfHolder063.Get(uiDocument);
            IEnumerable<Element> selected;
            // When the selection call returns false, the command ends here and nothing else runs.
            if (!SelectionHelper.TrySelectElements(ParameterPushCommand2.CreateSelectionFilter(ElementFilterCache.ElementFilter), uiDocument, StateCodes.GetConstant(64940) != 0, Holder0443.Get(), out selected, null, StateCodes.GetConstant(64944) != 0, StateCodes.GetConstant(64948) != 0))
            {
                return (Result)StateCodes.GetConstant(64952);
            }
            // The confirmation is shown only after a successful selection, and declining it
            // returns before the transaction opens.
            if (!RevitCommands.Confirm(null, CommandTitle, InstanceHolder0524.Get(), CommandTitle, SingletonHolder0307.Get(), null, StateCodes.GetConstant(64956) != 0, (RevitCommands.ConfirmOptions)StateCodes.GetConstant(64960)))
            {
                return (Result)StateCodes.GetConstant(64964);
            }
            ConnectorFilters.RunInTransaction(document, CommandTitle, () =>
            {
                // The filter is built once per run, and its PassesFilter becomes the predicate
                // ParameterOptions applies to children.
                ElementFilter filter = ConnectorFilters.CreateCategoryFilter((IEnumerable<BuiltInCategory>)StaticHolder207.Get());
                StaticHolder792.Get().Invoke(() =>
                {
                    ParameterOptions options = new ParameterOptions(document, StateCodes.GetConstant(131952) != 0, new Func<Element, bool>(filter.PassesFilter));
                    // SelectMany joins the children of every selected element into one lazy
                    // sequence, so GetChildren runs only while ForEach enumerates it inside the
                    // transaction.
                    IEnumerable<Element> children = selected.SelectMany(element => StateHolder932.Get(options.GetChildren(ConstantHolder632.Get(element))));
                    SequenceHelpers.ForEach(children, element => ParameterPushExtensions.PushParameters(element));
                });
            });
            // Reached only after the transaction callback has finished.
            return (Result)StateCodes.GetConstant(64968);
        }
    }
}
