using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class SingletonHolder0955
    {
        internal static string Invoke(ConfigurationDataBase configuration) => configuration.RevitFieldName + ".json";
    }
}
