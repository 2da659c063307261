using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A run of connected elements, from its first end to its last.
    /// </summary>
    internal sealed class ElectricalRun
    {
        public ElectricalRun(IReadOnlyList<ConnectorEnd> ends)
        {
            Ends = ends;
        }

        public IReadOnlyList<ConnectorEnd> Ends { get; }

        /// <summary>
        /// The line fitted through the run's points.
        /// </summary>
        public Line Line { get; set; }
    }
}
