using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.RunAlignment
{
    public abstract class RunAlignmentConfigurationDataBase : ConfigurationDataBase
    {
    }
}
