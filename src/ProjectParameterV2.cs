namespace alleBex
{
    internal sealed class ProjectParameterV2
    {
    }
}
