/*
 * Holds the state and predicates that the parameter push command hands to LINQ queries and
 * lookups. PushParameters writes mapped parameters to each grouped element, and SkippedNames
 * ensures each element is written only once. The filter classes match parameter entries by type or
 * source parameter name, rank entries by the sort order of their settings, and match conduit types
 * by a name or family substring. ConnectorPathFinder and PathPredicateContext join nodes whose
 * curves touch and drop fully joined nodes from both line buckets.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.ParameterPush;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal sealed partial class ParameterPushCommand : CommandBase2
	{
		private sealed partial class ParameterPushContext
		{
			internal void PushParameters()
			{
				// Flattens all groups into one sequence; an element can appear in more than one
				// group.
				foreach (ParameterPushResult node in this.ElementGroups.SelectMany(group => group))
				{
					// HashSet.Add returns false for a UniqueId already present, so duplicates are
					// skipped. SkippedNames is a field, so elements pushed by an earlier call are
					// also skipped.
					if (this.SkippedNames.Add(node.Element.UniqueId))
					{
						ParameterWriter.Push(this.ActiveDocument, this.PushData, this.ParameterIds, this.TargetId, this.ParameterMap, node.Connector, node.Element);
					}
				}
			}
		}

		private sealed class TypeMatchFilter
		{
			public ItemType TargetType;

			public ParameterPushContext Context;

			/// <summary>
			/// Compares the entry's GroupType with TargetType; MatchesExactType below compares
			/// ElementType instead.
			/// </summary>
			internal bool MatchesType(ParameterEntry entry)
			{
				return entry.GroupType == this.TargetType;
			}

			internal bool MatchesExactType(ParameterEntry entry)
			{
				return entry.ElementType == this.TargetType;
			}
		}

		private sealed class ParameterValueResolver
		{
			public Parameter SourceName;

			public HashSet<string> ExcludedNames;

			public TypeMatchFilter Context;

			internal bool MatchesSourceName(ParameterEntry entry)
			{
				return TextUtilities.AreEqual(entry.Mapping.ParameterName, this.SourceName.Definition.Name);
			}

			internal bool MatchesSourceNameAlt(ParameterEntry entry)
			{
				return TextUtilities.AreEqual(entry.Mapping.TargetParameterName, this.SourceName.Definition.Name);
			}

			/// <summary>
			/// Looks up the settings for the entry's group and element type pair and throws if that
			/// pair has none. The first setting's Target must be a CurveBase, or the cast throws.
			/// Excluded names keep that SortOrder and all other names get its negation. For
			/// example, a SortOrder of 3 gives 3 when excluded and -3 otherwise, so an ascending
			/// sort puts non-excluded entries first, highest order first.
			/// </summary>
			internal int ComputeSortKey(ParameterEntry entry)
			{
				IEnumerable<ParameterSetting> b;
				if (!this.Context.Context.Settings.TryGetSettings(entry.GroupType, entry.ElementType, out b))
				{
					throw new InvalidOperationException("Trying access for existing setting group that didn't exist");
				}
				CurveBase parameter = (CurveBase)b.First<ParameterSetting>().Target;
				if (this.ExcludedNames.Contains(entry.Name))
				{
					return parameter.SortOrder;
				}
				return -parameter.SortOrder;
			}
		}

		private sealed class ConnectorSelector
		{
			public int RequiredKind;

			/// <summary>
			/// Uses the curve's own SortOrder when its SegmentId equals RequiredKind. Otherwise it
			/// uses the SortOrder of the segment on the first matching endpoint, or a StateCodes
			/// value when that endpoint has no segment.
			/// </summary>
			internal int SelectMatchingValue(CurveBase curve)
			{
				if (curve.SegmentId == this.RequiredKind)
				{
					return curve.SortOrder;
				}
				CurveBase.Endpoint endpoint = curve.Endpoints.FirstOrDefault(this.HasMatchingValue);
				WireSegment segment = endpoint.Segment;
				if (segment == null)
				{
					return StateCodes.Get(131152);
				}
				return segment.SortOrder;
			}

			internal bool HasMatchingValue(CurveBase.Endpoint endpoint)
			{
				return endpoint.Segment.SegmentId == this.RequiredKind;
			}
		}

		private sealed class ConduitTypeFilter
		{
			public ParameterPushRunData RunData;

			internal bool MatchesConduitName(ConduitType conduitType)
			{
				// Substring test of the conduit type name against RunData.ConduitFilter, using the
				// comparison mode read from StateCodes.
				return conduitType.Name.IndexOf(this.RunData.ConduitFilter, (StringComparison)StateCodes.Get(131156)) >= 0;
			}

			internal bool MatchesConduitFamily(ConduitType conduitType)
			{
				// Same substring test, but against the conduit type's family name.
				return ConnectorFilters.GetFamilyName(conduitType).IndexOf(this.RunData.ConduitFilter, (StringComparison)StateCodes.Get(131168)) >= 0;
			}
		}

		private sealed class ElementReferenceMatcher
		{
			public ParameterPushResult Target;

			internal bool IsTarget(ParameterPushResult node)
			{
				return node.Element == this.Target.Element;
			}
		}

		private sealed class ConnectorPathFinder
		{
			public ParameterPushResult Start;

			public XYZ Origin;

			internal bool IsStart(ParameterPushResult node)
			{
				// Returns true for every node except Start itself.
				return node != this.Start;
			}

			internal bool IsSameNode(ParameterPushResult node)
			{
				return node.Element == this.Start.Element;
			}

			internal double DistanceFromOrigin(ValueTuple<ParameterPushResult, XYZ> item)
			{
				return item.Item2.DistanceTo(this.Origin);
			}

			/// <summary>
			/// Looks in Forward for another node on Start's element whose curve touches Start's
			/// curve and that the comparer accepts, then joins that node to Start. Any joined node
			/// left with no open ends is removed from both buckets, so later searches skip it. The
			/// StateCodes return value depends on the branch: Start closed without stopAtStart,
			/// stopAtStart after a join, or no join made or still open.
			/// </summary>
			internal bool FindNextPath(bool stopAtStart, Func<ParameterPushResult, ParameterPushResult, bool> comparer, ref LineBuckets buckets)
			{
				PathPredicateContext context = new PathPredicateContext();
				context.Owner = this;
				context.Comparer = comparer;
				ParameterPushResult next = buckets.Forward.Where(this.IsNotStart).FirstOrDefault(context.IsValidNeighbor);
				if (next != null)
				{
					this.Start.Join(next);
					if (!next.HasOpenEnds())
					{
						buckets.Forward.Remove(next);
						buckets.Reverse.Remove(next);
					}
					if (!this.Start.HasOpenEnds())
					{
						buckets.Forward.Remove(this.Start);
						buckets.Reverse.Remove(this.Start);
						if (!stopAtStart)
						{
							return StateCodes.Get(131184) != 0;
						}
					}
					if (stopAtStart)
					{
						return StateCodes.Get(131188) != 0;
					}
				}
				return StateCodes.Get(131192) != 0;
			}

			internal bool IsNotStart(ParameterPushResult node)
			{
				// Keeps other nodes that belong to the same element as Start.
				return node != this.Start && node.Element == this.Start.Element;
			}
		}

		private sealed class PathPredicateContext
		{
			public Func<ParameterPushResult, ParameterPushResult, bool> Comparer;

			public ConnectorPathFinder Owner;

			internal bool IsValidNeighbor(ParameterPushResult node)
			{
				// Runs each test in both argument orders, so neither the comparer nor the
				// adjacency and overlap checks depend on which node comes first.
				return (this.Comparer(this.Owner.Start, node) || this.Comparer(node, this.Owner.Start)) && (this.Owner.Start.Curve.IsAdjacentTo(node.Curve) || node.Curve.IsAdjacentTo(this.Owner.Start.Curve) || this.Owner.Start.Curve.Overlaps(node.Curve) || node.Curve.Overlaps(this.Owner.Start.Curve));
			}
		}

		private sealed class ConduitRunState
		{
			public int Depth;

			public HashSet<ElementId> VisitedIds;

			public WireSegment ParentElement;

			public List<WireSegment> Results;

			public Dictionary<ElementId, WireSegment> ElementsById;

			public Queue<PendingItem> PendingQueue;

			public Func<Connector, bool> ConnectorFilter;

			public Func<Element, bool> ElementFilter;

			internal bool IsConnectorValid(Connector connector)
			{
				// A connector qualifies only when it is connected and its owner matches
				// ParentElement's element. A null ParentElement passes null to IsSameElement.
				return connector.IsConnected && ConnectorFilters.IsSameElement(ConnectorFilters.GetOwner(connector), this.ParentElement?.Element);
			}

			internal bool IsVisited(Element element)
			{
				// Returns true for elements not yet in VisitedIds, so a filter keeps only
				// unvisited elements.
				return !this.VisitedIds.Contains(element.Id);
			}
		}

		private sealed partial class ConnectorPairContext
		{
			public XYZ FirstPoint;

			public XYZ EndPoint;

			public Connector FirstConnector2;

			public Connector EndConnector;

			public Line ConnectorLine;

			public Element ConnectedElement;

			public Connector FirstConnector;

			public Connector OtherConnector;

			public ConduitRunState Collector;
		}
	}
}
