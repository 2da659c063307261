using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An element at the end of a run, with the line segment it follows.
    /// </summary>
    internal sealed class ConnectorEnd
    {
        public ConnectorEnd(Element element, LineSegment segment)
        {
            Element = element;
            Segment = segment;
        }

        public Element Element { get; }

        public LineSegment Segment { get; }
    }
}
