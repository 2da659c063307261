/*
 * Revit external command that lets the user pick elements that pass a set of predicates, gathers
 * their distinct names, lists those names in a confirmation prompt, and then saves them through
 * SaveData inside a transaction named with the command title. It returns early with a result code
 * if picking fails, no names are found or the user declines.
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
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class ElementNameCommand : CommandBase2
    {
        protected override string ButtonText => ButtonTextResources2.Invoke();
        protected override string LongDescription => InstanceHolder1242.Invoke();
        internal static string HelpLinkUrl { get; set; }
        public override string ToolTip => IvoryCompass.Invoke();
        public override Stream IconResource => ResourceLoader2.LoadStream(IconResourceNames.Invoke(), ResourceStrings.GetString(207164));

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = SelfHolder0123.Get(InstanceHolder01811.Get(commandData));
            Document document = SelfHolder063.Get(uiDocument);
            Predicate<Element>[] predicates = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(45496));
            // Replaces one predicate slot: for a non-null element that passes the holder check,
            // acceptance depends on whether an empty name matches a configured flag; otherwise a
            // constant decides.
            predicates[StateCodes.GetConstant(45500)] = e => e != null && StaticHolder0253.Invoke(e)
                ? (TextUtilities.IsEmpty(ElementNames.GetName(e)) ? 1 : 0) == StateCodes.GetConstant(128564)
                : StateCodes.GetConstant(128568) != 0;

            if (!SelectionHelper.TryPickElements(new ElementFilter2(predicates), uiDocument, StateCodes.GetConstant(45504) != 0, SingletonHolder810.Invoke(), out IEnumerable<Element> selectedElements, null, StateCodes.GetConstant(45508) != 0, StateCodes.GetConstant(45512) != 0))
                return (Result)StateCodes.GetConstant(45516);

            // Elements that share a name give one entry, both in the prompt and in SaveData.
            string[] distinctElementNames = selectedElements.Select(ElementNames.GetName).Distinct().ToArray();
            if (Sequences.None(distinctElementNames) || !MessageDialog.Confirm(Holder0332.Invoke(SingletonHolder0223.Invoke(), SequenceHelpers.JoinWith(distinctElementNames, ResourceStrings.GetString(1228))), CommandTitle))
                return (Result)StateCodes.GetConstant(45520);

            // SaveData receives only the names, not the elements, and runs inside the transaction
            // callback.
            ConnectorFilters.RunTransaction(document, CommandTitle, () => SaveData(document, distinctElementNames));
            return (Result)StateCodes.GetConstant(45524);
        }
    }
}
