/*
 * Runs a Revit command that gathers family instances passing a three-part AND filter, either by
 * interactive picking or by collecting them from the document, and then calls
 * CopyElectricalSystems on that set inside a single transaction. Execute builds the filter first,
 * then shows a three-option dictionary input box and branches on the chosen ParameterKey.
 * CollectedResults carries the instances into the transaction action and holds the ElementId list
 * that is reported afterwards. The Result returned depends on whether the dialog produced a value
 * and whether picking succeeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class FamilyInstanceCommand : CommandBase2
    {
        /// <summary>
        /// The button label is formatted from another command's name, so a PlaceDuctBankCommand is
        /// constructed only to read its CommandName.
        /// </summary>
        protected override string ButtonText => Holder0332.Invoke(SingletonHolder0618.Invoke(), new PlaceDuctBankCommand().CommandName);

        protected override string LongDescription => FenHolder.Invoke();

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.GetString(303825));

        public override string ToolTip => ResourceStrings.GetString(303874);

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ParameterKey? lastSelection = null;
            CollectedResults results = new CollectedResults();
            UIDocument uiDocument = SelfHolder0123.Apply(InstanceHolder01811.Apply(commandData));
            Document doc = SelfHolder063.Apply(uiDocument);
            // The array length and every slot index come from StateCodes, so the three assignments
            // below must use distinct indices within this length.
            ElementFilter[] filters = ElementFilterArrayFactory.CreateArray(StateCodes.GetConstant(72336));
            filters[StateCodes.GetConstant(72340)] = InstanceHolder03511.Invoke(AssemblyLookup.Invoke(FamilyInstanceTypeCache.GetTypeHandle()));
            filters[StateCodes.GetConstant(72344)] = Tokenizer.Invoke((BuiltInCategory)StateCodes.GetConstant(72348));
            filters[StateCodes.GetConstant(72352)] = RuleFilterFactory.Invoke(ConnectorFilters.CreateFilterRule(ConstantHolder632.Apply(ConnectorFilters.FindParameter(doc, ResourceStrings.GetString(20220))), (ConnectorFilters.ElementOption)StateCodes.GetConstant(72356), ResourceStrings.GetString(303987)));
            // An element must satisfy the type, category and parameter-rule checks together; the
            // same filter serves both the pick predicate and the collector.
            LogicalAndFilter filter = SelfHolder121.Invoke(filters);
            Dictionary<ParameterKey?, string> dictionary = DictionaryFactory.Invoke();
            // Each option shown in the dialog is one of these key/label pairs, so a ParameterKey
            // value without an entry here cannot be chosen.
            DictionaryAdder.Apply(dictionary, (ParameterKey)StateCodes.GetConstant(72360), Holder096.Invoke());
            DictionaryAdder.Apply(dictionary, (ParameterKey)StateCodes.GetConstant(72364), StaticHolder11411.Invoke());
            DictionaryAdder.Apply(dictionary, (ParameterKey)StateCodes.GetConstant(72368), InstanceHolder0745.Invoke());
            IWin32Window owner = ActiveDocumentContext.MainWindowHandle;
            Stream icon = ConstantHolder090.Apply(this);
            string toolTip = ToolTip;
            string prompt = PromptTextHolder.Invoke();
            string title = CommandName;
            ParameterKey? defaultSelection = (ParameterKey)StateCodes.GetConstant(72372);
            NullableResetter.ResetNullableConnectionMode(ref lastSelection);
            // The result has no value when the box yields nothing, which skips straight to the
            // final return.
            ParameterKey? selection = ControlBindings.ShowDictionaryInputBox<ParameterKey?>(dictionary, owner, icon, toolTip, prompt, title, defaultSelection, lastSelection);
            if (NullableHasValue.Invoke(ref selection))
            {
                // This branch lets the user pick elements on screen instead of collecting them
                // from the document.
                if ((int)NullableGetValue.Invoke(ref selection) == StateCodes.GetConstant(72376))
                {
                    Predicate<Element>[] array = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(72384));
                    // Wrapping filter.PassesFilter as a predicate limits the pick to elements that
                    // the AND filter accepts.
                    array[StateCodes.GetConstant(72388)] = filter.PassesFilter;
                    if (!SelectionHelper.PickElements(new ElementFilter2(array), uiDocument, StateCodes.GetConstant(72392) != 0, StaticHolder0466.Invoke(), out IEnumerable<Element> picked, null, StateCodes.GetConstant(72396) != 0, StateCodes.GetConstant(72400) != 0))
                    {
                        return (Result)StateCodes.GetConstant(72404);
                    }
                    // Cast throws on any element that is not a FamilyInstance, so this depends on
                    // the predicate restricting the pick.
                    results.Instances = picked.Cast<FamilyInstance>().ToArray();
                }
                else
                {
                    lastSelection = selection;
                    ParameterKey allUnderActiveSheet = (ParameterKey)StateCodes.GetConstant(72408);
                    // When the chosen key equals allUnderActiveSheet, the collection is scoped by
                    // an id taken from the UI document; for any other key null is passed instead.
                    // Either way the result is narrowed by the AND filter.
                    results.Instances = ((IEnumerable)Holder20.Apply(ConnectorFilters.CollectElements(doc, (NullableGetValue.Invoke(ref lastSelection) == allUnderActiveSheet && NullableHasValue.Invoke(ref lastSelection)) ? ConstantHolder632.Apply(StaticHolder0775.Apply(uiDocument)) : null, ElementIdCollectionHolder.Elements), filter)).Cast<FamilyInstance>().ToArray();
                }
                // The list is created before the transaction so the action run inside it can fill
                // it; it is reported only if it is non-empty afterwards.
                results.ElementIds = TypeHolder124.Invoke();
                // The transaction is named after the command, and CopyElectricalSystems runs
                // inside it.
                TransactionStatus transactionStatus = ConnectorFilters.RunTransaction(doc, CommandName, new Action(results.CopyElectricalSystems));
                if (results.ElementIds.Any())
                {
                    // The ids are joined into one string, which is both written out by
                    // IdListWriter and embedded in the message dialog.
                    string ex = SequenceHelpers.JoinToString<ElementId>(results.ElementIds, ResourceStrings.GetString(85669));
                    IdListWriter.Invoke(ex);
                    MessageDialog.Show(ReportBuilder2.Invoke(SlotHolder76.Invoke(), ex, ResourceStrings.GetString(258648), ConstantHolder074.Invoke()), MessageIcons.Value);
                }
                return (Result)StateCodes.GetConstant(72412);
            }
            // Reached when the dialog returns no key, so nothing is collected or changed.
            return (Result)StateCodes.GetConstant(72380);
        }

        private sealed partial class CollectedResults
        {
            /// <summary>
            /// Filled by either the pick branch or the collector branch before the transaction
            /// starts.
            /// </summary>
            public FamilyInstance[] Instances;
            public List<ElementId> ElementIds;
        }

        /// <summary>
        /// These are the dialog keys. Execute compares them against StateCodes constants rather
        /// than these names, so changing the numeric values changes which branch runs.
        /// </summary>
        internal enum ParameterKey
        {
            First = 0,
            Second = 1,
            Third = 2,
        }
    }
}
