using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The element where runs branch.
    /// </summary>
    internal sealed class BranchNode
    {
        public BranchNode(Element element)
        {
            Element = element;
        }

        public Element Element { get; }
    }
}
