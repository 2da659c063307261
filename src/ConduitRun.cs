using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The straight elements of one run, in run order.
    /// </summary>
    internal sealed class ConduitRun
    {
        private readonly Element[] elements;

        internal ConduitRun(Element[] elements)
        {
            this.elements = elements;
        }

        /// <summary>
        /// The location curve of each element, in run order; elements without one are left out.
        /// </summary>
        internal Curve[] GetCurves()
        {
            return elements
                .Select(element => (element.Location as LocationCurve)?.Curve)
                .Where(curve => curve != null)
                .ToArray();
        }
    }
}
