using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The families' names, each once, in order.
        /// </summary>
        public static string[] GetCompactDisplayValues(this IEnumerable<Family> families) =>
            families.Select(family => family.Name).Distinct().OrderBy(name => name).ToArray();

        /// <summary>
        /// The lengths as the user's culture writes numbers, so that they read back as the same numbers.
        /// </summary>
        public static string[] AsDisplayValues(this IEnumerable<double> lengths) =>
            lengths.Select(length => length.ToString(CultureInfo.CurrentCulture)).ToArray();
    }
}
