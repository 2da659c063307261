using Autodesk.Revit.DB;

namespace alleBex
{
    internal struct PartCutContext
    {
        public Element Element;
    }
}
