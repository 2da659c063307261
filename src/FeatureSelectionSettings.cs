using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;
using alleBex.Electrical.Revit;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex
{
    /// <summary>
    /// The selection filters a document's selection configuration sets for each feature: the
    /// saved filter of a feature, or its default.
    /// </summary>
    internal sealed class FeatureSelectionSettings
    {
        private readonly SelectionConfigurationDataBase configuration;

        internal FeatureSelectionSettings(Application.ConfigurationFactory source, Document document)
        {
            configuration = source.GetSelectionConfiguration(document);
        }

        /// <summary>
        /// A pick filter that lets through the elements the feature's selection filter picks.
        /// </summary>
        internal ElementFilter2 Build(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter)
        {
            FeatureSelectionInfo info = configuration.SelectionFeatureInformation.FirstOrDefault(i => i.Feature == feature);
            if (info == null || string.IsNullOrEmpty(info.SerializedSelectionFilter))
                configuration.TryGetDefaultSelectionFilter(feature, out selectionFilter);
            else
                selectionFilter = SelectionFilter.FromCustomSerializedString(info.SerializedSelectionFilter);
            SelectionFilter filter = selectionFilter;
            return new ElementFilter2(filter.Matches);
        }

        internal ElementFilter2 CreateFilter(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter) => Build(feature, out selectionFilter);

        internal ElementFilter2 BuildFilter(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter) => Build(feature, out selectionFilter);

        internal ElementFilter2 WithFeatures(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter) => Build(feature, out selectionFilter);

        internal bool TryGetSelectionFilter(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter)
        {
            Build(feature, out selectionFilter);
            return selectionFilter != null;
        }

        internal ElementFilter2 GetSelectionFilter(SelectionConfigurationFeatures feature, out SelectionFilter selectionFilter) => Build(feature, out selectionFilter);
    }
}
