using System;
using System.Collections.Generic;
using System.ComponentModel;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Settings
{
    using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

    /// <summary>
    /// The selection filter of each feature. A feature with no stored filter uses the default:
    /// the categories that CreateInstance offers.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SelectionConfigurationDataBase : ConfigurationDataBase
    {
        public FeatureSelectionInfo[] SelectionFeatureInformation { get; set; } = Array.Empty<FeatureSelectionInfo>();

        /// <summary>
        /// The categories a default filter picks.
        /// </summary>
        internal abstract override List<BuiltInCategory> CreateInstance();

        internal bool TryGetDefaultSelectionFilter(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter)
        {
            selectionFilter = new SelectionFilter
            {
                Name = feature.ToString(),
                TypeOfFilter = nameof(SelectionFilter.Categories),
                Categories = CreateInstance()
            };
            return true;
        }
    }
}
