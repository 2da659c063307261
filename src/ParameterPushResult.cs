using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    /// <summary>
    /// The conduits of one run along a chain of segments, from its first to its last segment,
    /// at the given positions across the chain (one position for each conduit laid side by side).
    /// </summary>
    internal sealed class ParameterPushResult
    {
        private ParameterPushResult previous;
        private ParameterPushResult next;

        public ParameterPushResult(CurveChain2 curve, int startIndex, int endIndex, ParameterPushRunData runData, UV[] positions)
        {
            Curve = curve;
            StartIndex = startIndex;
            EndIndex = endIndex;
            RunData = runData;
            Positions = positions;
        }

        internal CurveChain2 Curve { get; }

        internal int StartIndex { get; }

        internal int EndIndex { get; }

        internal ParameterPushRunData RunData { get; }

        internal UV[] Positions { get; }

        /// <summary>
        /// The first conduit made for the run; null until the conduits are made.
        /// </summary>
        internal Element Element { get; private set; }

        /// <summary>
        /// The start connector of <see cref="Element"/>.
        /// </summary>
        internal Connector Connector { get; private set; }

        /// <summary>
        /// Joins the two results end to end.
        /// </summary>
        internal void Join(ParameterPushResult other)
        {
            if (next == null)
            {
                next = other;
            }
            else
            {
                previous = other;
            }
            if (other.previous == null)
            {
                other.previous = this;
            }
            else
            {
                other.next = this;
            }
        }

        internal bool HasOpenEnds() => previous == null || next == null;

        /// <summary>
        /// Makes one conduit for each position on each segment of the run, of the type found for
        /// the run, else of the default type.
        /// </summary>
        internal Conduit[] CreateConduits(Document document, Dictionary<string, ElementId> typeIds, ElementId defaultTypeId)
        {
            ElementId typeId;
            if (!typeIds.TryGetValue(RunData.Id, out typeId) || typeId == null)
            {
                typeId = defaultTypeId;
            }
            List<Conduit> conduits = new List<Conduit>();
            foreach (UV position in Positions)
            {
                for (int index = StartIndex; index <= EndIndex; index++)
                {
                    WireSegment segment = Curve[index];
                    XYZ start = segment.GetStartPoint();
                    XYZ end = segment.GetEndPoint();
                    XYZ across = XYZ.BasisZ.CrossProduct(end - start).Normalize();
                    XYZ offset = across * position.U + XYZ.BasisZ * position.V;
                    ElementId levelId = segment.Element == null ? ElementId.InvalidElementId : segment.Element.LevelId;
                    conduits.Add(Conduit.Create(document, typeId, start + offset, end + offset, levelId));
                }
            }
            if (conduits.Count > 0)
            {
                Element = conduits[0];
                Connector = conduits[0].ConnectorManager.Lookup(0);
            }
            return conduits.ToArray();
        }
    }
}
