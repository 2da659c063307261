using System;
using System.Globalization;

namespace alleBex
{
    internal static class DocumentNodeCache
    {
        internal static bool Invoke(string text, NumberStyles styles, IFormatProvider provider, ref double value) => double.TryParse(text, styles, provider, out value);
    }
}
