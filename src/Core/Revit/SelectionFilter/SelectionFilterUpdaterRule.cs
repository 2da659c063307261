using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.ParameterSync;

namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// A rule that an updater runs on the elements its selection filter picks, on the changes it
    /// is set to run on.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SelectionFilterUpdaterRule
    {
        [NonSerialized] private SelectionFilter _selectionFilter;

        public string Name { get; set; }

        public string SelectionFilterData { get; set; }

        public ExecuteOn ExecuteOnCommand { get; set; } = ExecuteOn.Added | ExecuteOn.Modified;

        /// <summary>
        /// When set, the rule runs on every changed element, not only on those the updater's
        /// triggers matched.
        /// </summary>
        public bool ExecuteOnAllChanges { get; set; }

        public bool OnlyViewChanges { get; set; }

        public bool IsFilterParametersEnabled { get; set; }

        public bool IncludeNestedElements { get; set; }

        [XmlIgnore]
        public SelectionFilter SelectionFilter
        {
            get => _selectionFilter ??= SelectionFilter.Decode(SelectionFilterData);
            set
            {
                _selectionFilter = value;
                SelectionFilterData = value?.Encode();
            }
        }

        [XmlIgnore]
        public ICollection<BuiltInCategory> BuiltInCategories =>
            (ICollection<BuiltInCategory>)SelectionFilter?.Categories ?? Array.Empty<BuiltInCategory>();

        /// <summary>
        /// Rules run in ascending priority.
        /// </summary>
        internal virtual int GetPriority() => 0;

        /// <summary>
        /// Reads the stored filter afresh before a run.
        /// </summary>
        internal virtual void PrepareForExecution()
        {
            _selectionFilter = null;
        }

        protected void TriggerExecuteOnType(ExecuteOn executeOn)
        {
            ExecuteOnCommand = executeOn;
        }

        protected void TriggerOnlyViewChanges(bool onlyViewChanges)
        {
            OnlyViewChanges = onlyViewChanges;
        }
    }
}
