namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class SelfHolder112
    {
        internal static bool ecba29fe325bd10ea72a42ee8b30aed8440() => false;
    }
}
