using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.HangerPlacement
{
    public class SeismicSupportConfigurationData : ConfigurationDataBase
    {
    }
}
