namespace alleBex
{
    internal static class PushValueText
    {
        internal static string Call(ref PushValue kind) => kind.ToString();
    }
}
