using System.Globalization;

namespace alleBex
{
    internal static class SingletonHolder1227
    {
        internal static CultureInfo Invoke() => CultureInfo.InvariantCulture;
    }
}
