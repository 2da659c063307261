using System.IO;

namespace alleBex
{
    internal static class SelfHolder116
    {
        internal static StringReader Invoke(string text) => new StringReader(text);
    }
}
