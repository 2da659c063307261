using System;

namespace alleBex
{
    /// <summary>
    /// The cached validation-message delegate of the point grid's rows: it takes no row, so it has
    /// no row to check and yields no message.
    /// </summary>
    internal static class StringFactoryCache
    {
        internal static readonly Func<string> StringFactory = () => null;
    }
}
