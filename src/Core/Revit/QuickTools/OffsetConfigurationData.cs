using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.QuickTools
{
    public class OffsetConfigurationData : ConfigurationDataBase
    {
    }
}
