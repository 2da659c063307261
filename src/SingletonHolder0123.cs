using System;
using System.Globalization;

namespace alleBex
{
    internal static class SingletonHolder0123
    {
        internal static void Call(AppDomain domain, CultureInfo culture) => CultureInfo.DefaultThreadCurrentUICulture = culture;
    }
}
