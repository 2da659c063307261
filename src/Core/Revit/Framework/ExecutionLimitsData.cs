using System;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The user's limits of the element property panels.
    /// </summary>
    [Serializable]
    internal sealed class ExecutionLimitsData
    {
        /// <summary>
        /// The most elements a panel processes; 0 for no limit.
        /// </summary>
        public int? ElementLimit { get; set; }

        /// <summary>
        /// The seconds a panel may process; 0 for the default.
        /// </summary>
        public int? TimeoutSeconds { get; set; }
    }
}
