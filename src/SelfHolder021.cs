using System.Text;

namespace alleBex
{
    internal static class SelfHolder021
    {
        internal static StringBuilder Call() => new StringBuilder();
    }
}
