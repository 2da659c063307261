using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling;
using alleBex.Electrical.Revit;

namespace alleBex
{
    internal static class InstanceHolder124
    {
        internal static SpoolingConfigurationDataBase Invoke(Application.ConfigurationFactory factory, Document document) => factory.GetSpoolingConfiguration(document);
    }
}
