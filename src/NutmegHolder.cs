namespace alleBex
{
    internal static class NutmegHolder
    {
        internal static void Invoke(CommandBase2 command) => command.WithDevExpressLookAndFeel();
    }
}
