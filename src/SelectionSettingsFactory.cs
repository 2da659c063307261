using Autodesk.Revit.DB;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SelectionSettingsFactory
    {
        internal static FeatureSelectionSettings Create(Application.ConfigurationFactory source, Document document) => new FeatureSelectionSettings(source, document);
    }
}
