using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class OrderedCurveChain
    {
        /// <summary>
        /// The chain's points in order: index 0 is the start of the first segment, index n the
        /// end of segment n - 1.
        /// </summary>
        internal XYZ PointAt(int index) => index < Count ? Curves[index].GetEndPoint(0) : Curves[Count - 1].GetEndPoint(1);
    }
}
