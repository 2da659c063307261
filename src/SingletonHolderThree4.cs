namespace alleBex
{
    internal static class SingletonHolderThree4
    {
        internal static ParameterPushCommand5.FilterCache Get() => new ParameterPushCommand5.FilterCache();
    }
}
