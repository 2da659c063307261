using System.Collections.Generic;

namespace alleBex
{
    internal static class ConstantHolder93
    {
        internal static void Invoke<T>(List<T> list, int index) => list.RemoveAt(index);
    }
}
