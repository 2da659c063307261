using System;
using System.Globalization;

namespace alleBex
{
    internal static class SingletonHolder0282
    {
        internal static void Call(AppDomain domain, CultureInfo culture) => CultureInfo.DefaultThreadCurrentCulture = culture;
    }
}
