namespace alleBex
{
    internal static class StaticHolder0663
    {
        internal static bool Get(string first, string second) => string.Equals(first, second);
        
        internal static bool Invoke(string first, string second) => string.Equals(first, second);
        
        internal static bool Call(string first, string second) => string.Equals(first, second);
    }
}
