using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Spooling
{
    public abstract class SpoolingConfigurationDataBase : ConfigurationDataBase
    {
    }
}
