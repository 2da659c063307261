namespace alleBex
{
    internal static class SingletonHolderThree3
    {
        internal static ParameterPushCommand2.Cache Get() => new ParameterPushCommand2.Cache();
    }
}
