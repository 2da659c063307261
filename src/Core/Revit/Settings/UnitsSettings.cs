using System.Collections.Generic;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The length increments the settings dialogs offer.
    /// </summary>
    internal static class UnitsSettings
    {
        /// <summary>
        /// The width increments a sleeve is rounded up to, in feet: 1/2", 1" and 2".
        /// </summary>
        internal static IReadOnlyList<double> ProjectLocationUnits { get; } = new[] { 1.0 / 24.0, 1.0 / 12.0, 2.0 / 12.0 };
    }
}
