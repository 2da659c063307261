using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Reporting
{
    public class TablesConfigurationData : ConfigurationDataBase
    {
    }
}
