using System.Collections.Generic;

namespace alleBex
{
    internal static class Holder1134
    {
        /// <summary>
        /// The prefix, then the values joined by the separator, then the terminator.
        /// </summary>
        internal static string Invoke(string prefix, IEnumerable<object> values, char separator, char terminator) =>
            prefix + string.Join(separator.ToString(), values) + terminator;
    }
}
