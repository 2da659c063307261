using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Sleeves
{
    public class SleevesConfigurationData : ConfigurationDataBase
    {
    }
}
