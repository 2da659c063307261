using System.Windows.Threading;
using Autodesk.Windows;

namespace alleBex
{
    internal static class SelfInstanceHolder0112
    {
        internal static Dispatcher Invoke(RibbonControl ribbon) => ribbon.Dispatcher;
    }
}
