using System;
using System.Collections.Generic;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.RunAlignment
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class RunAlignmentConfigurationDataBase : ConfigurationDataBase
    {
        /// <summary>
        /// The gap kept beside a run, by the run's outside size (internal units, rounded to six
        /// decimals).
        /// </summary>
        public Dictionary<double, double> SpacingBySize { get; set; } = new Dictionary<double, double>();

        /// <summary>
        /// The gap for a run of this size; KeyNotFoundException when the size has none.
        /// </summary>
        internal double GetSpacing(double size) => SpacingBySize[Math.Round(size, 6)];
    }
}
