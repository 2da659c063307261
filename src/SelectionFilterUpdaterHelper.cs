using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    /// <summary>
    /// Gives an updater rules that are read from the document: the rules whose selection filter
    /// picks a changed element are the ones the change triggers.
    /// </summary>
    internal static class SelectionFilterUpdaterHelper
    {
        private static readonly ConditionalWeakTable<ParameterPushUpdater, Func<Document, IEnumerable<SelectionFilterUpdaterRule>>> RuleProviders =
            new ConditionalWeakTable<ParameterPushUpdater, Func<Document, IEnumerable<SelectionFilterUpdaterRule>>>();

        /// <summary>
        /// Keeps the updater's rule provider, and registers the updater for each document that
        /// opens, with the triggers of the rules read from that document.
        /// </summary>
        internal static void RegisterRuleProvider(ParameterPushUpdater updater, Func<Document, IEnumerable<SelectionFilterUpdaterRule>> provider)
        {
            RuleProviders.Remove(updater);
            RuleProviders.Add(updater, provider);
            ActiveDocumentContext.DocumentManager.ForKinds(new[] { FamilyRecord.Opened }).Subscribe(args =>
            {
                if (!UpdaterRegistry.IsUpdaterRegistered(updater.GetUpdaterId(), args.Document))
                    UpdaterRegistry.RegisterUpdater(updater, args.Document, updater.IsOptional);
                AddTriggers(updater.GetUpdaterId(), args.Document, provider(args.Document));
            });
        }

        /// <summary>
        /// Adds to the updater one trigger for each change each rule runs on, over the elements
        /// its selection filter picks.
        /// </summary>
        internal static void AddTriggers(UpdaterId id, Document document, IEnumerable<SelectionFilterUpdaterRule> rules)
        {
            foreach (SelectionFilterUpdaterRule rule in rules)
            {
                if (rule.SelectionFilter == null)
                    continue;
                ElementFilter filter = rule.SelectionFilter.CreateFilter();
                if (rule.ExecuteOnCommand.HasFlag(ExecuteOn.Added))
                    UpdaterRegistry.AddTrigger(id, document, filter, Element.GetChangeTypeElementAddition());
                if (rule.ExecuteOnCommand.HasFlag(ExecuteOn.Modified))
                    UpdaterRegistry.AddTrigger(id, document, filter, Element.GetChangeTypeAny());
            }
        }

        /// <summary>
        /// The rules of type T that apply to the added or modified elements, with the ids of the
        /// changed elements that some rule applies to; with prepare set, each rule is made ready
        /// to run.
        /// </summary>
        internal static IEnumerable<T> GetMatchingRules<T>(ParameterPushUpdater updater, UpdaterData data, bool prepare, out HashSet<ElementId> updateElements, out HashSet<ElementId> deleteElements)
            where T : SelectionFilterUpdaterRule
        {
            Document document = data.GetDocument();
            ICollection<ElementId> changed = data.GetAddedElementIds().Concat(data.GetModifiedElementIds()).ToList();
            updateElements = new HashSet<ElementId>();
            deleteElements = new HashSet<ElementId>(data.GetDeletedElementIds());
            var matching = new List<T>();
            if (!RuleProviders.TryGetValue(updater, out Func<Document, IEnumerable<SelectionFilterUpdaterRule>> provider))
                return matching;
            foreach (T rule in provider(document).OfType<T>())
            {
                if (rule.SelectionFilter == null)
                    continue;
                List<ElementId> ids = rule.SelectionFilter.Evaluate(document, false, changed, false, null, null).ToList();
                if (ids.Count == 0)
                    continue;
                updateElements.UnionWith(ids);
                if (prepare)
                    rule.PrepareForExecution();
                matching.Add(rule);
            }
            return matching;
        }
    }
}
