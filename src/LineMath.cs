using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LineMath
    {
        /// <summary>
        /// The line from the middle of the first line to the middle of the second.
        /// </summary>
        internal static Line GetMiddleLine(Line first, Line second) =>
            Line.CreateBound(first.Evaluate(0.5, true), second.Evaluate(0.5, true));
    }
}
