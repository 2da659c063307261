/*
 * Holds small state-carrying helper classes for the partial ConnectorFilters class. Each helper
 * stores its inputs in public fields and exposes one or more instance methods that are passed as
 * delegates to LINQ queries over connectors, fabrication service buttons, dimension definitions,
 * elements and points. The fields must be assigned before a method is handed to a query, because
 * every method reads them and none checks them. Tolerances, flags and range bounds come from
 * StateCodes lookups rather than literals, so any change to those codes changes matching behaviour
 * here. ServiceButtonLookup and ServiceButtonMatch share state through a back-reference, so the
 * value to match is read from the parent lookup.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Holds the element whose conduit-size parameter is tested against each size entry in a
        /// sequence.
        /// </summary>
        private sealed class ElementContext
        {
            public Element Target;

            /// <summary>
            /// Reads a parameter from Target. If the parameter is missing or its value string is
            /// null, the nullable result goes through NullableBoolResetter. Otherwise TextComparer
            /// compares the string with the value IdleState takes from the pair. Both branches
            /// store into result and pass it through NullableBoolReader, so the reader alone
            /// decides the returned bool. The pair is passed by value, so the ref passed to
            /// IdleState points at this method's copy, not at the caller's pair.
            /// </summary>
            internal bool MatchesConduitSize(KeyValuePair<string, ConduitSizes> size)
            {
                Parameter parameter = GetParameter(Target, (BuiltInParameter)StateCodes.GetInt(137908));
                bool? result = null;
                bool? matches;
                if (parameter == null)
                {
                    NullableBoolResetter.Reset(ref result);
                    matches = result;
                }
                else
                {
                    string text = ParameterValueString.Call(parameter);
                    if (text == null)
                    {
                        NullableBoolResetter.Reset(ref result);
                        matches = result;
                    }
                    else
                    {
                        matches = new bool?(TextComparer.Call(text, IdleState.Call(ref size)));
                    }
                }
                result = matches;
                return NullableBoolReader.Call(ref result);
            }
        }

        /// <summary>
        /// Tests a conduit size against a stored value, using the given document for conversion.
        /// </summary>
        private sealed class ConduitSizeFilter
        {
            public double Tolerance;

            public Document Document;

            internal bool IsWithinTolerance(ConduitSize conduitSize)
            {
                // Both sides go through CompareSizeValue with the same Document and
                // DefaultTolerance, differing only in the flag from StateCodes. The nominal
                // diameter and the Tolerance field are then compared as their converted results,
                // not as raw doubles.
                return StringEquality.Call(
                    CompareSizeValue(ConduitNominalDiameter.Invoke(conduitSize), Document, DefaultTolerance.Call(), StateCodes.GetInt(137912) != 0),
                    CompareSizeValue(Tolerance, Document, DefaultTolerance.Call(), StateCodes.GetInt(137916) != 0));
            }
        }

        /// <summary>
        /// Set both connectors, then call ComputeDistance before reading Distance; until then
        /// Distance holds its default of zero.
        /// </summary>
        private sealed class ConnectorDistanceCalculator
        {
            public double Distance;

            public Connector FirstConnector;

            public Connector SecondConnector;

            internal void ComputeDistance()
            {
                Distance = DistanceValue.Invoke(PointDistance.Call(ConnectorOrigin.Invoke(FirstConnector), ConnectorOrigin.Invoke(SecondConnector)));
            }
        }

        /// <summary>
        /// Answers whether any stored connector matches a given one, by building a ConnectorMatcher
        /// bound to that connector for each call.
        /// </summary>
        private sealed class ConnectorArrayMatcher
        {
            public Connector[] Connectors;

            internal bool HasMatchingConnector(Connector connector)
            {
                ConnectorMatcher matcher = new ConnectorMatcher();
                matcher.Connector = connector;
                // Any stops at the first stored connector for which the matcher returns true, and
                // returns false for an empty array.
                return Connectors.Any(new Func<Connector, bool>(matcher.IsDifferentConnector));
            }
        }

        private sealed class OtherConnectorFilter
        {
            public Connector Reference;

            /// <summary>
            /// When connector differs from Reference by the != test, the result is AreSamePosition
            /// on their two orientation points, within a StateCodes tolerance. When it is the
            /// Reference itself, a StateCodes flag decides the answer without any geometry.
            /// </summary>
            internal bool IsOtherConnector(Connector connector)
            {
                if (connector != Reference)
                {
                    return AreSamePosition(ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(connector)), ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(Reference)), StateCodes.GetDouble(137920));
                }
                return StateCodes.GetInt(137928) != 0;
            }
        }

        private sealed class ConnectorMatcher
        {
            public Connector Connector;

            /// <summary>
            /// Same shape as OtherConnectorFilter but with the bound connector's point passed first
            /// and its own tolerance and flag codes. The name does not describe the result: for a
            /// distinct connector it returns AreSamePosition.
            /// </summary>
            internal bool IsDifferentConnector(Connector other)
            {
                if (other != Connector)
                {
                    return AreSamePosition(ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(Connector)), ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(other)), StateCodes.GetDouble(137932));
                }
                return StateCodes.GetInt(137940) != 0;
            }
        }

        private sealed class ConnectorPredicate
        {
            public Connector First;

            public Connector Second;

            /// <summary>
            /// A connector whose id equals First's returns a StateCodes flag directly. Any other
            /// connector is tested for an id equal to Second's; that test, as 1 or 0, is compared
            /// with a StateCodes value. For example, if the code value is 1, only a connector
            /// carrying Second's id passes.
            /// </summary>
            internal bool IsSideMatch(Connector connector)
            {
                if (ConnectorIdGetter.Invoke(connector) != ConnectorIdGetter.Invoke(First))
                {
                    return (ConnectorIdGetter.Invoke(connector) == ConnectorIdGetter.Invoke(Second) ? 1 : 0) == StateCodes.GetInt(137944);
                }
                return StateCodes.GetInt(137948) != 0;
            }
        }

        private sealed class ConnectorSideChecker
        {
            public Connector Reference;

            internal bool IsOnSameSideAs(Connector connector)
            {
                // Converts id equality with Reference to 1 or 0 and compares it with a StateCodes
                // value, so the code value chooses whether equal or unequal ids pass.
                return (ConnectorIdGetter.Invoke(connector) == ConnectorIdGetter.Invoke(Reference) ? 1 : 0) == StateCodes.GetInt(137952);
            }
        }

        private sealed class ConnectorDirectionFilter
        {
            public XYZ Direction;

            internal bool IsAlongDirection(Connector connector)
            {
                // Passes the connector's orientation point and the stored Direction, read through
                // DirectionGetter, to IsConnectorInDirection with a StateCodes tolerance.
                return IsConnectorInDirection(ConnectorPointGetter.Invoke(ConnectorOrientation.Invoke(connector)), DirectionGetter.Call(Direction), StateCodes.GetDouble(137956));
            }
        }

        private sealed class ConnectorOwnerMatcher
        {
            public Element Owner;

            /// <summary>
            /// Follows the connector to the connector joined to it, then to that connector's owner.
            /// A null connector, no joined connector or no owner each leaves ownerId null. The null
            /// id is still compared with Owner's id through ElementIdEquality instead of returning
            /// false early.
            /// </summary>
            internal bool HasOwnerId(Connector connector)
            {
                ElementId ownerId;
                if (connector == null)
                {
                    ownerId = null;
                }
                else
                {
                    Connector connected = GetConnectedConnector(connector);
                    if (connected == null)
                    {
                        ownerId = null;
                    }
                    else
                    {
                        Element owner = ConnectorOwner.Call(connected);
                        ownerId = (owner == null) ? null : ElementIdAccessor.Call(owner);
                    }
                }
                return ElementIdEquality.Call(ownerId, ElementIdAccessor.Invoke(Owner));
            }
        }

        private sealed class ServiceButtonFilter
        {
            public FabricationServiceButton Button;

            /// <summary>
            /// Delegates to NullMarker with the stored button and the condition index;
            /// ServiceButtonConditionMatcher does the same.
            /// </summary>
            internal bool IsConditionEnabled(int condition)
            {
                return NullMarker.Call(Button, condition);
            }
        }

        private sealed class ServiceButtonConditionNames
        {
            public ServiceContext Context;

            /// <summary>
            /// When the button's condition count equals a StateCodes value, the button's single
            /// service value is returned as a one-item sequence. Otherwise condition indices from a
            /// StateCodes start up to that count are filtered and mapped to condition names. The
            /// Where and Select are deferred, so the query runs only when the caller enumerates it.
            /// </summary>
            internal IEnumerable<string> GetConditionNames(FabricationServiceButton button)
            {
                ServiceButtonConditionMatcher matcher = new ServiceButtonConditionMatcher();
                matcher.Button = button;
                if (ButtonConditionGetter.Invoke(matcher.Button) == StateCodes.GetInt(137964))
                {
                    return Sequences.Wrap<string>(GetServiceButtonValue(matcher.Button, Context));
                }
                return IntRange.Call(StateCodes.GetInt(137968), ButtonConditionGetter.Invoke(matcher.Button))
                    .Where(new Func<int, bool>(matcher.IsActiveCondition))
                    .Select(new Func<int, string>(matcher.Button.GetConditionName));
            }
        }

        private sealed class ServiceButtonConditionMatcher
        {
            public FabricationServiceButton Button;

            internal bool IsActiveCondition(int condition)
            {
                return NullMarker.Call(Button, condition);
            }
        }

        private sealed class ServiceButtonLookup
        {
            public ServiceContext Context;

            public string Value;

            /// <summary>
            /// Finds the button condition whose name equals Parent.Value. In the single-value case
            /// it returns the button only if its service value matches, paired with a StateCodes
            /// index. Otherwise FirstOrDefault yields the first enabled, matching condition, or
            /// (null, 0) when none matches.
            /// </summary>
            internal (FabricationServiceButton, int) FindButtonCondition(FabricationServiceButton button)
            {
                ServiceButtonMatch match = new ServiceButtonMatch();
                match.Parent = this;
                match.Button = button;
                if (ButtonConditionGetter.Invoke(match.Button) == StateCodes.GetInt(137972))
                {
                    return (TextUtilities.AreEqual(GetServiceButtonValue(match.Button, Context), Value) ? match.Button : null, StateCodes.GetInt(137976));
                }
                return IntRange.Call(StateCodes.GetInt(137980), ButtonConditionGetter.Invoke(match.Button))
                    .Where(new Func<int, bool>(match.IsEnabledCondition))
                    .Where(new Func<int, bool>(match.HasMatchingValue))
                    .Select(new Func<int, (FabricationServiceButton, int)>(match.PairWithCondition))
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Created per button by ServiceButtonLookup; Parent gives access to the value being
        /// searched for.
        /// </summary>
        private sealed class ServiceButtonMatch
        {
            public FabricationServiceButton Button;

            public ServiceButtonLookup Parent;

            internal bool IsEnabledCondition(int condition)
            {
                return NullMarker.Call(Button, condition);
            }

            internal bool HasMatchingValue(int condition)
            {
                return TextUtilities.AreEqual(ButtonConditionName.Invoke(Button, condition), Parent.Value);
            }

            internal (FabricationServiceButton, int) PairWithCondition(int condition)
            {
                return (Button, condition);
            }
        }

        private sealed class DimensionNameMatcher
        {
            public int Offset;

            /// <summary>
            /// Builds the expected name from a resource prefix and a character made from a
            /// StateCodes base plus Offset. Raising Offset by one shifts the integer given to
            /// CharFromInt by one.
            /// </summary>
            internal bool MatchesDimensionName(FabricationDimensionDefinition definition)
            {
                string name = InstanceHolderSix7.Invoke(definition);
                string prefix = ResourceStrings.GetString(416285);
                char letter = CharFromInt.Call(StateCodes.GetInt(137984) + Offset);
                return TextUtilities.AreEqual(name, ColumnExpressionBuilder.Call(prefix, CharToText.Call(ref letter)));
            }
        }

        private sealed class ElementLocator
        {
            public View ActiveView;

            /// <summary>
            /// Gets the element's location as seen in ActiveView, then resolves it with
            /// GetElementLocation.
            /// </summary>
            internal XYZ GetLocation(Element element)
            {
                return GetElementLocation(ElementViewLocation.Invoke(element, ActiveView));
            }
        }

        private sealed class ElementGeometryProvider
        {
            public View ActiveView;

            internal ElementGeometry GetGeometry(Element element)
            {
                // Passes a StateCodes flag to GetElementGeometry together with ActiveView.
                return GetElementGeometry(element, ActiveView, StateCodes.GetInt(137988) != 0);
            }
        }

        private sealed class PointLocator
        {
            public ElementGeometry Geometry;

            internal XYZ GetPointLocation(Point point)
            {
                // Maps the point's coordinate through the stored geometry's transform.
                return Geometry.TransformPoint(PointCoordinate.Invoke(point));
            }
        }

        private sealed class LineIntersector
        {
            public Line BaseLine;

            /// <summary>
            /// Returns the input point together with the intersection point and parameter, so
            /// callers can sort by parameter and still know which point produced it.
            /// </summary>
            internal (XYZ, XYZ, double) IntersectWith(XYZ point)
            {
                IntersectionResult result = TupleFactory.Invoke(BaseLine, point);
                return (point, IntersectionPoint.Invoke(result), IntersectionParameter.Invoke(result));
            }
        }

        private sealed class PlaneProjector
        {
            public Plane Plane;

            public Line Line;

            internal UV ProjectToPlane(XYZ point)
            {
                // Both outputs need initial values because they are passed by ref; the distance
                // output is discarded.
                UV uv = null;
                double distance = 0.0;
                PlaneProjection.Invoke(Plane, point, ref uv, ref distance);
                return uv;
            }

            internal double DistanceToLine(XYZ point)
            {
                // Returns the parameter component of the intersection with Line, not the
                // intersection point.
                return IntersectionParameter.Invoke(TupleFactory.Invoke(Line, point));
            }
        }
    }
}
