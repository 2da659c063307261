namespace alleBex
{
    internal static class ConstantHolder42
    {
        internal static bool Invoke(char value) => char.IsDigit(value);
    }
}
