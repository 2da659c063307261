namespace alleBex
{
    internal static class SingletonHolder1312
    {
        internal static IdlingActionQueue GetInstance() => IdlingActionQueue.Instance;
        internal static IdlingActionQueue Invoke() => IdlingActionQueue.Instance;
    }
}
