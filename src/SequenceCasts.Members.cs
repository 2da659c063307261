using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceCasts
    {
        /// <summary>
        /// Reads the sequence once, so it can be walked again without running its source again.
        /// </summary>
        public static IEnumerable<T> Cache<T>(IEnumerable<T> source) => source.ToList();

        public static IEnumerable<T> Memoize<T>(IEnumerable<T> source) => Cache(source);

        public static IEnumerable<T> Cast<T>(IEnumerable<T> source) => Cache(source);
    }
}
