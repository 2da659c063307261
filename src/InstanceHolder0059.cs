using System.Windows.Threading;

namespace alleBex
{
    internal static class InstanceHolder0059
    {
        internal static bool Invoke(Dispatcher dispatcher) => dispatcher.CheckAccess();
    }
}
