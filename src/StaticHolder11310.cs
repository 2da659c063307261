namespace alleBex
{
    internal static class StaticHolder11310
    {
        internal static string Invoke(char[] characters) => new string(characters);
    }
}
