using System.Globalization;
using System.Threading;

namespace alleBex
{
    internal static class ConstantHolder094
    {
        internal static void Invoke(CultureInfo culture) => Thread.CurrentThread.CurrentUICulture = culture;
    }
}
