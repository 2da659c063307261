using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A straight MEP element of a picked group, with the line it runs along.
    /// </summary>
    internal sealed class MepPart
    {
        public MepPart(Element element)
        {
            Element = element;
            Line = (element.Location as LocationCurve)?.Curve as Line;
        }

        public Element Element { get; }

        public Line Line { get; }
    }
}
