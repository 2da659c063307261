using System.Collections;

namespace alleBex
{
    internal static class StaticHolder126
    {
        internal static void Invoke(IList items) => items.Clear();
        internal static void Call(IList items) => items.Clear();
    }
}
