using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.ParameterPush
{
    public class ParameterPushData : ConfigurationDataBase
    {
    }
}
