using System.ComponentModel;

namespace alleBex
{
    internal static class SingletonHolder09311
    {
        internal static string Call(BindingList<string> items, int index) => items[index];
    }
}
