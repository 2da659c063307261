namespace alleBex.Core.Revit.SystemFamilies
{
    internal sealed class ParameterCacheStore
    {
    }
}
