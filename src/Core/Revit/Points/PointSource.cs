using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Points
{
    /// <summary>
    /// A point element read from the model: its point parameters and its location.
    /// </summary>
    public sealed class PointSource
    {
        public PointSource(Element element, string number, string description, string layer)
        {
            Element = element;
            Number = number;
            Description = description;
            Layer = layer;
        }

        public Element Element { get; }

        public string Number { get; }

        public string Description { get; }

        public string Layer { get; }

        public XYZ GetInternalPoint() => (Element.Location as LocationPoint)?.Point;
    }
}
