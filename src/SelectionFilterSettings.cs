using Autodesk.Revit.DB;
using alleBex.Electrical.Revit;

namespace alleBex
{
    /// <summary>
    /// The selection settings of the add-in's configuration, for one document at a time.
    /// </summary>
    internal sealed class SelectionFilterSettings
    {
        internal static SelectionFilterSettings Current { get; } = new SelectionFilterSettings();

        internal FeatureSelectionSettings CreateFilter(Document document) => new FeatureSelectionSettings(Application.ConfigurationFactory.Instance, document);
    }
}
