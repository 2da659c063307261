using System.Collections.Generic;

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
    }
}
