using System.Globalization;
using System.Threading;

namespace alleBex
{
    internal static class InstanceHolder0604
    {
        internal static void Invoke(CultureInfo culture) => Thread.CurrentThread.CurrentCulture = culture;
    }
}
