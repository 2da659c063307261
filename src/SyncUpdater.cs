using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    /// <summary>
    /// An updater whose triggers come from rules: each rule watches the elements its selection
    /// filter picks, on the changes it is set to run on.
    /// </summary>
    internal sealed class SyncUpdater : IUpdater
    {
        private static readonly AddInId Owner = new AddInId(new Guid("0d4a2f3e-6c1b-4f7e-9a55-3b8e2c71d940"));

        private readonly string name;
        private readonly string description;
        private readonly ChangePriority priority;
        private readonly bool isOptional;
        private readonly string additionalInformation;
        private readonly UpdaterId id;
        private Func<Document, IEnumerable<SelectionFilterUpdaterRule>> ruleProvider = document => Enumerable.Empty<SelectionFilterUpdaterRule>();

        public SyncUpdater(string name, string description, ChangePriority priority, bool isOptional, string additionalInformation)
        {
            this.name = name;
            this.description = description;
            this.priority = priority;
            this.isOptional = isOptional;
            this.additionalInformation = additionalInformation;
            using (MD5 md5 = MD5.Create())
                id = new UpdaterId(Owner, new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name ?? string.Empty))));
        }

        public event EventHandler<UpdaterData> Executed;

        public void SetRuleProvider(Func<Document, IEnumerable<SelectionFilterUpdaterRule>> provider)
        {
            ruleProvider = provider;
        }

        /// <summary>
        /// Registers the updater for the document, with one trigger for each change each rule runs
        /// on.
        /// </summary>
        public void AddUpdater(Document document, bool optional)
        {
            if (!UpdaterRegistry.IsUpdaterRegistered(id))
                UpdaterRegistry.RegisterUpdater(this, document, optional || isOptional);
            SelectionFilterUpdaterHelper.AddTriggers(id, document, ruleProvider(document));
        }

        /// <summary>
        /// The rules of type T that apply to the added or modified elements, and the ids each set
        /// of changed elements has that some rule applies to. With prepare set, each rule is made
        /// ready to run.
        /// </summary>
        public IEnumerable<T> GetTriggeredRules<T>(UpdaterData data, bool prepare, out HashSet<ElementId> addedIds, out HashSet<ElementId> modifiedIds)
            where T : SelectionFilterUpdaterRule
        {
            Document document = data.GetDocument();
            ICollection<ElementId> added = data.GetAddedElementIds();
            ICollection<ElementId> modified = data.GetModifiedElementIds();
            addedIds = new HashSet<ElementId>();
            modifiedIds = new HashSet<ElementId>();
            var triggered = new List<T>();
            foreach (T rule in ruleProvider(document).OfType<T>().OrderBy(rule => rule.GetPriority()))
            {
                if (rule.SelectionFilter == null)
                    continue;
                bool applies = false;
                if (rule.ExecuteOnCommand.HasFlag(ExecuteOn.Added))
                    applies |= Match(rule, document, added, addedIds);
                if (rule.ExecuteOnCommand.HasFlag(ExecuteOn.Modified))
                    applies |= Match(rule, document, modified, modifiedIds);
                if (!applies)
                    continue;
                if (prepare)
                    rule.PrepareForExecution();
                triggered.Add(rule);
            }
            return triggered;
        }

        private static bool Match(SelectionFilterUpdaterRule rule, Document document, ICollection<ElementId> ids, HashSet<ElementId> matched)
        {
            bool any = false;
            foreach (ElementId elementId in rule.SelectionFilter.Evaluate(document, false, ids, false, null, null))
            {
                matched.Add(elementId);
                any = true;
            }
            return any;
        }

        public void Execute(UpdaterData data) => Executed?.Invoke(this, data);

        public string GetAdditionalInformation() => additionalInformation ?? description;

        public ChangePriority GetChangePriority() => priority;

        public UpdaterId GetUpdaterId() => id;

        public string GetUpdaterName() => name;
    }
}
