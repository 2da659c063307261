using Autodesk.Revit.DB;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class SelectionSettingsFactory
    {
        internal static SelectionSettings Create(Application.ConfigurationFactory source, Document document) => new SelectionSettings(source, document);
    }
}
