using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class ColorizerRunner
    {
        /// <summary>
        /// Runs each element's rules, those whose selection filter takes its category, in one
        /// transaction of the given name; a view limits the colouring to that view.
        /// </summary>
        internal static void Run(ParameterSyncDataRule[] rules, IEnumerable<Element> elements, View view, string transactionName, ColorizerScope scope)
        {
            Element[] targets = elements.ToArray();
            if (targets.Length == 0)
                return;
            ConnectorFilters.RunTransaction(targets[0].Document, transactionName, () =>
                SequenceHelpers.ForEach(targets, element =>
                {
                    BuiltInCategory category = ConnectorFilters.GetBuiltInCategory(element);
                    ParameterSyncStartup.ParameterSyncExecutor(element, rules.Where(rule => rule.BuiltInCategories.Contains(category)), false, view);
                }));
        }
    }
}
