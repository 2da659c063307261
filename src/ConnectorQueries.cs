/*
 * Builds placement data for a branch node from the connector runs that meet it, and provides
 * chainable setters that configure the query object before it is used. BuildProfile collects
 * segments from the run ends and fits a hub point. It then removes entries that share a connector
 * end and folds a projection of each pair of entries, measured along the first entry's connector
 * frame, into intersection and Z-fix pairs that go into a PlacementInfo. ComputeOffsets applies
 * the same projection to two connector ends, and a stored mode decides whether segment extents are
 * subtracted. ResolvePoint does its work inside a transaction through a captured state object.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class ConnectorQueries
	{
		private PlacementInfo BuildProfile(BranchNode node, (ElectricalRun Run, ConnectorEnd End)[] runEnds, double offset)
		{
			var segments = Sequences
				.SelectManyPairs<(ElectricalRun, ConnectorEnd), LineSegment>(runEnds, DelegateCache.Callbacks.GetRunSegments)
				.ToArray();

			// The later First() calls would throw on an empty sequence, so a set of run ends that
			// yields no segments ends here with null.
			if (Sequences.None(segments)) return null;

			// Calculate the normal of our target element.
			var normal = SentinelHolder007.Invoke(
				ConnectorFilters.NormalizedLine(InstanceHolder0957.Invoke(node)),
				offset,
				StateCodes.GetConstant(35048) != 0);

			var hubPoint = ConnectorFilters.FitLineThroughPoints(
				segments.SelectMany(DelegateCache.Callbacks.GetSegmentPoints),
				DualHolder022.Invoke(InstanceHolder0957.Invoke(node)));

			// Entries that share a connector end collapse to one, so each connector gives one
			// slot, and the first survivor sets the frame for every pair.
			var ordered = SequenceHelpers
				.DistinctBy(segments.Select(DelegateCache.Callbacks.FlattenPair), DelegateCache.Callbacks.GetConnectorEnd)
				.ToArray();

			// Declare the result vars.
			double firstIntersection = StateCodes.GetDouble(35052),
				secondIntersection = StateCodes.GetDouble(35060),
				firstZFix = StateCodes.GetDouble(35068),
				secondZFix = StateCodes.GetDouble(35076);

			var firstEntry = ordered.First();
			var frame = ConnectorFilters.GetConnectorFrame(SelfInstanceHolder1153.Invoke(firstEntry.Item2));
			// The frame's second and third components become the two projection directions, but
			// the swap check below may exchange them.
			XYZ secondDirection = frame.Item2;
			XYZ firstDirection = frame.Item3;

			foreach (var (current, next) in Sequences.ZipPairs(ordered, ordered))
			{
				var currentSegment = current.Item3;
				var nextSegment = next.Item3;

				// Look for the point of intersection.
				var projection = ProjectOntoLines(
					SingletonHolder0202.Invoke(currentSegment),
					SingletonHolder0202.Invoke(nextSegment),
					firstDirection,
					secondDirection);

				// firstZ adds both segments' horizontal extents to the first projection, while
				// secondZ adds their vertical extents to the second projection.
				var firstZ = projection.Item1 + AccessPolicy2.Invoke(currentSegment) + AccessPolicy2.Invoke(nextSegment);
				var secondZ = projection.Item2 + SegmentVerticalExtent.Invoke(currentSegment) + SegmentVerticalExtent.Invoke(nextSegment);
				firstIntersection = SingletonHolder11413.Call(firstIntersection, projection.Item1);
				secondIntersection = SingletonHolder11413.Call(secondIntersection, projection.Item2);
				firstZFix = SingletonHolder11413.Call(firstZFix, firstZ);
				secondZFix = SingletonHolder11413.Call(secondZFix, secondZ);
			}

			var spread = InstanceHolder092.Invoke(frame.Item4);
			var expectedSpread = StateCodes.GetDouble(35084);
			double? tolerance = default;
			// The tolerance is reset through ref before each comparison, so both checks start from
			// the same reset state.
			NullableDoubleResetter.ResetNullableDouble(ref tolerance);

			if (DoubleTolerance.IsAlmostEqual(spread, expectedSpread, tolerance))
			{
				var lateral = InstanceHolder092.Invoke(firstDirection);
				var expectedLateral = StateCodes.GetDouble(35092);
				NullableDoubleResetter.ResetNullableDouble(ref tolerance);

				if (!DoubleTolerance.IsAlmostEqual(lateral, expectedLateral, tolerance))
				{
					// The directions, intersections and Z-fixes are swapped together so that each
					// direction keeps the values measured along it.
					var directionTemp = secondDirection;
					secondDirection = firstDirection;
					firstDirection = directionTemp;

					var intersectionTemp = secondIntersection;
					secondIntersection = firstIntersection;
					firstIntersection = intersectionTemp;
					var fixTemp = secondZFix;
					secondZFix = firstZFix;
					firstZFix = fixTemp;
				}
			}

			if (InstanceHolder092.Invoke(secondDirection) < StateCodes.GetDouble(35100))
			{
				secondDirection = GeoCoder.Call(secondDirection);
			}

			// The fitted hub point is recomputed from its relation to the node's point and the
			// normal.
			hubPoint = StaticHolder0483.Invoke(
				SingletonHolder0463.Invoke(
					IndigoHolder2.Call(hubPoint, DualHolder022.Invoke(InstanceHolder0957.Invoke(node))),
					normal));

			// Transfer the values.
			(double, double) intersections = default;
			SingletonHolder1203.Call(ref intersections, firstIntersection, secondIntersection);

			(double, double) zFixes = default;
			SingletonHolder1203.Call(ref zFixes, firstZFix, secondZFix);

			var slots = ordered.Select(DelegateCache.Callbacks.CreateSlot).ToArray();
			var leadEntry = ordered.First();

			// The end value passed is the node's value minus the offset.
			return new PlacementInfo(
				this,
				node,
				slots,
				hubPoint,
				DualHolder022.Invoke(SingletonHolder0202.Invoke(leadEntry.Item3)),
				offset,
				Holder050.Invoke(InstanceHolder0957.Invoke(node)) - offset,
				(firstDirection, secondDirection),
				intersections,
				zFixes);
		}

		/// <summary>
		/// Each With method stores its argument on this instance and returns the same instance, so
		/// calls can be chained in any order.
		/// </summary>
		public ConnectorQueries WithSettings(RecordType settings)
		{
			InstanceHolder03510.Call(this, settings);
			return this;
		}

		public ConnectorQueries
			WithSource(RunMergeCondition condition)
		{
			SingletonHolder192.Call(this, condition);
			return this;
		}

		private XYZ ResolvePoint(string name)
		{
			// The result is preset before Execute runs, so that value is returned if Execute never
			// assigns one.
			var state = new ResolvePointState();
			state.owner = this;
			state.name = name;
			state.result = SentinelType94.Call();
			state.context = SocketPool.Call(InstanceHolder504.Call(this));
			state.origin = StaticHolder0775.Invoke(state.context);

			// Execute runs inside a transaction opened on the same object the context was taken
			// from, and state.result is read only after the transaction call returns.
			ConnectorFilters.RunInTransaction(InstanceHolder504.Call(this), ResourceStrings.GetString(170951), new Action(state.Execute));

			return state.result;
		}

		public ConnectorQueries WithMargins(
			double firstMargin, double secondMargin,
			double thirdMargin, Action<BranchPlacementContext> configure)
		{
			// The third margin and the callback are stored before the first and second margins.
			StaticHolder517.Call(this, thirdMargin);
			StateHolder007.Call(this, configure);
			Publisher.Call(this, firstMargin);
			ConstantHolder1012.Call(this, secondMargin);
			return this;
		}

		public ConnectorQueries
			WithLevel(OptionFlags options)
		{
			SlotHolder65.Call(this, options);
			return this;
		}

		private (double, double) ComputeOffsets(ConnectorEnd firstEnd, ConnectorEnd secondEnd)
		{
			var lowest = StateCodes.GetDouble(35108);
			var highest = StateCodes.GetDouble(35116);

			// Get the Lines
			var line1 = ConnectorSegment.Invoke(firstEnd);
			var line2 = ConnectorSegment.Invoke(secondEnd);

			var verticalExtent = SegmentVerticalExtent.Invoke(line1) + SegmentVerticalExtent.Invoke(line2);
			var horizontalExtent = AccessPolicy2.Invoke(line1) + AccessPolicy2.Invoke(line2);

			// The frame comes from the second end, and its components are passed in the same
			// Item3-then-Item2 order that BuildProfile uses.
			var frame = ConnectorFilters.GetConnectorFrame(SelfInstanceHolder1153.Invoke(secondEnd));

			var (offsets, zOffset) = ProjectOntoLines(
				SingletonHolder0202.Invoke(line1),
				SingletonHolder0202.Invoke(line2),
				frame.Item3,
				frame.Item2);

			var previousLowest = lowest;
			double value;
			// The stored mode decides whether the summed horizontal extent is subtracted from the
			// lateral offset, and a separate mode value below decides whether the vertical extent
			// is subtracted.
			if ((int)SingletonHolder09110.Invoke(InstanceHolder0269.Call(this)) != StateCodes.GetConstant(35124))
			{
				value = offsets;
			}
			else
			{
				value = offsets - horizontalExtent;
			}

			lowest = StaticHolder706.Call(previousLowest, value);

			highest = StaticHolder706.Call(highest,
				(int)SingletonHolder09110.Invoke(InstanceHolder0269.Call(this)) == StateCodes.GetConstant(35128)
					? zOffset - verticalExtent
					: zOffset);

			// Each result is combined with one more stored value before it is returned.
			return (SingletonHolder11413.Call(StateCodes.GetDouble(35132), lowest), SingletonHolder11413.Call(StateCodes.GetDouble(35140), highest));
		}
	}
}
