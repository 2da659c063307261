namespace alleBex
{
    internal sealed class ParameterSetting
    {
    }
}
