using System;
using System.Windows.Threading;

namespace alleBex
{
    internal static class InstanceHolder0786
    {
        internal static void Invoke(Dispatcher dispatcher, Action action) => dispatcher.Invoke(action);
    }
}
