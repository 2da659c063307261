using Autodesk.Revit.DB;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SelectionFilterFactory
    {
        internal static FeatureSelectionSettings Invoke(Application.ConfigurationFactory source, Document document) => new FeatureSelectionSettings(source, document);

        internal static FeatureSelectionSettings Create(Application.ConfigurationFactory source, Document document) => new FeatureSelectionSettings(source, document);
    }
}
