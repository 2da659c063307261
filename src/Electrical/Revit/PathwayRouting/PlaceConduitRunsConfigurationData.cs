using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.PathwayRouting
{
    public class PlaceConduitRunsConfigurationData : ConfigurationDataBase
    {
    }
}
