/*
 * Nested helpers for ConnectorGeometry that turn connectors, points and tuples into values that
 * LINQ queries and delegates can use. DelegateCache holds stateless projections, comparisons and
 * identity functions; some of its methods are kept in static delegate fields that are filled on
 * first use and then reused. The remaining classes each carry fields such as a plane, point arrays
 * or connector lists, which a caller must set before using the class's method as a Select, Any or
 * All callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace alleBex
{
    internal sealed partial class ConduitRouter : ExternalCommandBase
    {
        private sealed partial class ConnectorGeometry
        {
            internal sealed partial class DelegateCache
            {
                private bool ContainsSegment(ConnectorCollection first, ConnectorCollection second)
                {
                    return first.Overlaps(second);
                }

                internal bool PassThroughBool(bool value)
                {
                    return value;
                }

                /// <summary>
                /// entry is passed by ref to SingletonHolderB.Invoke, so any change it makes
                /// affects only this method's copy of the pair, never the caller's dictionary
                /// entry.
                /// </summary>
                internal bool HasMultipleConnectors(KeyValuePair<PushValue, List<Connector>> entry)
                {
                    return ProtectedHolderFifteen.Apply(SingletonHolderB.Invoke(ref entry)) == StateCodes.GetConstant(150308);
                }

                /// <summary>
                /// The second connector's point goes in as the first argument, so swapping the
                /// connectors swaps the operands given to SelfHolder0472.
                /// </summary>
                internal XYZ ConnectorDirection(Connector first, Connector second)
                {
                    return SelfHolder0472.Invoke(Juniper2.Apply(second), Juniper2.Apply(first));
                }

                internal bool PointsEqual(XYZ first, XYZ second)
                {
                    return ConnectorFilters.IsAlmostEqualTo(first, second);
                }

                internal XYZ ConnectorOrigin(Connector connector)
                {
                    return Juniper2.Apply(connector);
                }

                /// <summary>
                /// The connectors travel with the computed value so that, after sorting or picking
                /// by Item3 through PairDistance, the caller still knows which pair produced it.
                /// </summary>
                internal (Connector, Connector, double) ConnectorPairDistance(Connector first, Connector second)
                {
                    return (first, second, StaticHolder0797.Apply(Juniper2.Apply(first), Juniper2.Apply(second)));
                }

                internal double PairDistance((Connector, Connector, double) pair)
                {
                    return pair.Item3;
                }

                internal (Connector, XYZ) ConnectorWithPoint(Connector connector)
                {
                    // Each connector is paired with its point projected by ProjectToXYPlane, and
                    // the accessors below read from this tuple.
                    return (connector, ConnectorFilters.ProjectToXYPlane(Juniper2.Apply(connector)));
                }

                internal Connector GetConnector((Connector, XYZ) item)
                {
                    return item.Item1;
                }

                internal XYZ GetPoint((Connector, XYZ) item)
                {
                    return item.Item2;
                }

                internal XYZ GetTransformedPoint((Connector, XYZ) item)
                {
                    // This and GetRotatedPoint pass the same second operand, built from the owner
                    // axis, and differ only in combining it through ConstantHolder572 here and
                    // SelfHolder0472 there.
                    return ConstantHolder572.Invoke(item.Item2, Holder01.Invoke(ConnectorGeometry.GetOwnerAxis(item.Item1), StateHolder152.Invoke()));
                }

                internal XYZ GetRotatedPoint((Connector, XYZ) item)
                {
                    return SelfHolder0472.Invoke(item.Item2, Holder01.Invoke(ConnectorGeometry.GetOwnerAxis(item.Item1), StateHolder152.Invoke()));
                }

                internal XYZ GetDirection((Connector, XYZ) item)
                {
                    // Returns the same Item2 as GetPoint.
                    return item.Item2;
                }

                internal Line CreateLine((XYZ, XYZ) points)
                {
                    // IndigoHolder2 gets the start point and the direction from Item1 toward
                    // Item2, not the second endpoint itself.
                    return IndigoHolder2.Invoke(points.Item1, ConnectorFilters.DirectionTo(points.Item1, points.Item2));
                }

                internal Connector GetOwnerConnector((Connector, XYZ[]) item)
                {
                    return item.Item1;
                }

                internal Connector GetSourceConnector((Connector, XYZ[]) item)
                {
                    // Identical to GetOwnerConnector, and the XYZ array in the tuple is ignored.
                    return item.Item1;
                }

                /// <summary>
                /// Returns its argument unchanged, so it can be passed wherever a bool-to-bool
                /// selector is needed, for example to keep only the true items of a bool sequence.
                /// </summary>
                internal bool PassThroughFlag(bool value)
                {
                    return value;
                }

                internal int PassThroughIndex(int value)
                {
                    return value;
                }

                internal int PassThroughCount(int value)
                {
                    return value;
                }

                internal double GetPairSecondValue((int, double) pair)
                {
                    return pair.Item2;
                }

                internal double ComputeDistance(Connector first, Connector second)
                {
                    return StaticHolder0797.Apply(Juniper2.Apply(first), Juniper2.Apply(second));
                }

                internal double ComputeSpacing(Connector first, Connector second)
                {
                    // Same computation as ComputeDistance.
                    return StaticHolder0797.Apply(Juniper2.Apply(first), Juniper2.Apply(second));
                }

                private IEnumerable<(Connector, Connector)> SelectPairs(ConnectorEndpoint endpoint)
                {
                    // The CopyPair delegate is created once and stored in PairCopyCache, then
                    // reused on every later call.
                    return GridStyleFactory.Apply(endpoint).Select(PairCopyCache ?? (PairCopyCache = Instance.CopyPair));
                }

                internal (Connector, Connector) CopyPair((Connector, Connector) pair)
                {
                    // Builds a new tuple that refers to the same two Connector objects, so the
                    // connectors themselves are not duplicated.
                    return (pair.Item1, pair.Item2);
                }
            }

            /// <summary>
            /// StartPoints and EndPoints are parallel arrays, so entry i of each gives one line;
            /// SourcePlane must be set before either projection is called.
            /// </summary>
            private sealed class PlaneLineSet
            {
                public Plane SourcePlane;

                public XYZ[] StartPoints;

                public XYZ[] EndPoints;

                internal XYZ ProjectStartPoint(ConnectorCollection collection)
                {
                    // Takes the connector at the position given by constant 150312 and projects
                    // its point onto SourcePlane; ProjectEndPoint does the same with 150316.
                    return ConnectorFilters.ProjectOntoPlane(SourcePlane, Juniper2.Apply(collection[StateCodes.GetConstant(150312)]));
                }

                internal XYZ ProjectEndPoint(ConnectorCollection collection)
                {
                    return ConnectorFilters.ProjectOntoPlane(SourcePlane, Juniper2.Apply(collection[StateCodes.GetConstant(150316)]));
                }

                internal bool BuildIntersectingLines(IList<int> indices)
                {
                    // One line is built per index through BuildLine, so each index must be valid
                    // in both point arrays.
                    Line[] lines = indices.Select(BuildLine).ToArray();
                    // The array is paired with itself, and LinePairFilter chooses which pairs go
                    // on to be checked.
                    IEnumerable<(Line, Line)> pairs = Sequences.PairWith<Line>(lines, lines);
                    Func<(Line, Line), bool> filter = DelegateCache.LinePairFilter ?? (DelegateCache.LinePairFilter = DelegateCache.Instance.FilterLinePair);
                    // The result is whatever Sequences.None gives for the filtered pairs under
                    // LinePairCheck; both delegates are cached on first use.
                    return Sequences.None<(Line, Line)>(pairs.Where(filter), DelegateCache.LinePairCheck ?? (DelegateCache.LinePairCheck = DelegateCache.Instance.CheckLinePair));
                }

                internal Line BuildLine(int index)
                {
                    return LineFactory.Invoke(StartPoints[index], EndPoints[index]);
                }
            }

            private sealed class PointBoundsClamper
            {
                public XYZ MinCorner;

                public XYZ MaxCorner;

                /// <summary>
                /// Because the test is negated, a distance equal to the threshold, or a NaN
                /// distance, also takes the GeoCoder branch; only a distance strictly above
                /// constant 150320 returns the point untouched.
                /// </summary>
                internal XYZ ClampMin(XYZ point)
                {
                    if (!(DistanceCalculator.Apply(point, MinCorner) > StateCodes.GetDouble(150320)))
                    {
                        return GeoCoder.Invoke(point);
                    }
                    return point;
                }

                internal XYZ ClampMax(XYZ point)
                {
                    // Same rule as ClampMin, measured against MaxCorner with threshold constant
                    // 150328.
                    if (!(DistanceCalculator.Apply(point, MaxCorner) > StateCodes.GetDouble(150328)))
                    {
                        return GeoCoder.Invoke(point);
                    }
                    return point;
                }
            }

            private sealed class PlaneDistanceCalculator
            {
                public Plane ReferencePlane;

                internal double PlaneDistance(ConnectorCollection collection)
                {
                    // ReferencePlane must be set beforehand, since it is read on every call.
                    return ConnectorFilters.DistanceToPlane(ReferencePlane, InstanceHolderTwo2.Apply(collection));
                }
            }

            private sealed class PairDistanceTable
            {
                public ConnectorCollection[] FirstPoints;

                public ConnectorCollection[] SecondPoints;

                /// <summary>
                /// Used as a mirror bound: GetReversedDistance pairs entry index with entry Length
                /// minus index.
                /// </summary>
                public int Length;

                internal double GetFirstDistance(int index)
                {
                    return FirstPoints[index].DistanceTo(SecondPoints[index]);
                }

                internal double GetReversedDistance(int index)
                {
                    // With Length 3, index 1 reads SecondPoints[2] and index 0 reads
                    // SecondPoints[3], so Length itself must be a valid index of SecondPoints.
                    return FirstPoints[index].DistanceTo(SecondPoints[Length - index]);
                }
            }

            private sealed class ConnectorPairWriter
            {
                public ConnectorGeometry Source;

                public int Index;

                public Action<int> Writer;

                internal void AssignPair(int position)
                {
                    // Both entries are read at the same [Index][position], so the two jagged
                    // collections from EntryList and EntryStore must have matching shapes; Writer
                    // is not used here.
                    ProtectedOtherTag.Apply(SentinelGamma.Invoke(Source), (EntryList.Invoke(Source)[Index][position], EntryStore.Invoke(Source)[Index][position]));
                }
            }

            private sealed class ConnectorSetChecker
            {
                public IReadOnlyList<Connector> Connectors;

                public IReadOnlyList<Connector> OtherConnectors;

                internal bool IsNearAny(Connector connector, XYZ point)
                {
                    // A new filter is made on each call so the captured point and connector cannot
                    // leak into another call.
                    ConnectorProximityFilter filter = new ConnectorProximityFilter();
                    filter.Point = point;
                    filter.Connector = connector;
                    // Any returns false when Connectors is empty.
                    return Connectors.Any(filter.MatchesPoint);
                }

                internal bool AllWithinReach(XYZ point)
                {
                    PointMatchScope scope = new PointMatchScope();
                    scope.Context = this;
                    scope.Point = point;
                    // All returns true when OtherConnectors is empty, whatever the point.
                    return OtherConnectors.All(scope.MatchesPoint);
                }
            }

            private sealed class ConnectorProximityFilter
            {
                public XYZ Point;

                public Connector Connector;

                internal bool MatchesPoint(Connector other)
                {
                    // Other's point is combined with Point through ConstantHolder572, and the
                    // result must match Connector's point within the tolerance of IsAlmostEqualTo.
                    return ConnectorFilters.IsAlmostEqualTo(ConstantHolder572.Invoke(Juniper2.Apply(other), Point), Juniper2.Apply(Connector));
                }
            }
        }
    }
}
