/*
 * Picks a snap point for a click in a Revit view from the elements under the cursor, preferring
 * hits that AllowElement accepts and otherwise using elements resolved from the raw references.
 * GetSnapPoint keeps its working state in a PickContext, whose methods reach the snapper's
 * document, parts and geometry through the owner field. When a snap point is found, the candidates
 * and the returned pairs are narrowed to those at that point. Otherwise a fallback point is built
 * from the view or the first MEP part, and the nearest point to it is transformed and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class MepPartSnapper : ViewPointPicker
	{
		public MepPartSnapper(View view) : base(view)
		{
		}

		public MepPart[] ParallelMEPParts { get; set; } = Array.Empty<MepPart>();

		public Reference[] UserSelectedReferences { get; set; } = Array.Empty<Reference>();

		/// <summary>
		/// Grids, levels, detail lines, floors and walls read one stored flag and all other
		/// elements read another, so the two groups can be enabled separately.
		/// </summary>
		protected override bool AllowElement(Element element)
		{
			bool allowed;
			if (GridCast.AsGrid(element) != null || LevelCastHelper.AsLevel(element) != null || ObjectAsDetailLineCaster.AsDetailLine(element) != null || FloorCast.AsFloor(element) != null || WallCaster.TryCast(element) != null)
			{
				allowed = StateCodes.GetInt32(31752) != 0;
			}
			else
			{
				allowed = StateCodes.GetInt32(31756) != 0;
			}
			return allowed;
		}

		public XYZ ClickedPoint { get; set; }

		public override XYZ GetSnapPoint(IEnumerable<(Element, RevitLinkInstance)> hitElements, IEnumerable<Reference> hits, out (Element, RevitLinkInstance)[] userClickedAll)
		{
			PickContext context = new PickContext();
			context.owner = this;
			context.pairs = hitElements.ToList<(Element, RevitLinkInstance)>();
			// Assigned before any filtering, so the null return below still reports every hit
			// pair.
			userClickedAll = PairListConverter.Get(context.pairs);
			context.candidates = context.pairs.Select(pair => pair.Item1).Where(new Func<Element, bool>(this.AllowElement)).ToArray<Element>();
			if (context.candidates.Any<Element>())
			{
				context.snappedPoint = context.FindSnapPoint(context.candidates);
			}
			else
			{
				// Used only when no hit passes AllowElement, so a snap can still come from
				// elements the filter rejected.
				Element[] referencedElements = hits.Select(new Func<Reference, Element>(context.ResolveReferenceElement)).ToArray<Element>();
				context.snappedPoint = context.FindSnapPoint(referencedElements);
			}
			if (context.snappedPoint != null)
			{
				PickerPointSetter.Invoke(this, context.PickFallbackPoint());
				// Candidates whose element point differs from the snap point beyond the stored
				// tolerance are dropped, and the pairs are then cut down to the remaining
				// candidates.
				context.candidates = context.candidates.Where(new Func<Element, bool>(context.IsNearSnapPoint)).ToArray<Element>();
				userClickedAll = context.pairs.Where(new Func<(Element, RevitLinkInstance), bool>(context.HasCandidate)).ToArray<(Element, RevitLinkInstance)>();
				return context.snappedPoint;
			}
			XYZ actualpoint = context.PickFallbackPoint();
			// For the view type matching the stored code, the fallback is the view origin combined
			// with the view direction and scaled by a stored factor; other views offset the
			// part-based point.
			if ((int)ViewTypeAccessor.Get(PickerViewAccessor.Invoke(this)) == StateCodes.GetInt32(31760))
			{
				context.fallbackPoint = PointScaler.Invoke(PointCombiner.Invoke(ViewOriginAccessor.Get(PickerViewAccessor.Invoke(this)), ViewDirectionAccessor.Get(PickerViewAccessor.Invoke(this))), StateCodes.GetDouble(31764));
			}
			else
			{
				context.fallbackPoint = PointCombiner.Invoke(actualpoint, PickerOffsetAccessor.Invoke(this));
			}
			// fallbackPoint is set on the context just before this call.
			XYZ nearestPoint = context.FindNearestPoint();
			if (nearestPoint == null)
			{
				return null;
			}
			PickerPointSetter.Invoke(this, actualpoint);
			return PointTransform.Get(nearestPoint);
		}

		private sealed partial class PickContext
		{
			public MepPartSnapper owner;

			public XYZ snappedPoint;

			public Element[] candidates;

			public List<(Element, RevitLinkInstance)> pairs;

			public XYZ fallbackPoint;

			internal Element ResolveReferenceElement(Reference reference)
			{
				(Element, Document) resolved = ReferenceResolver.Resolve(reference, PickerDocumentAccessor.Invoke(owner));
				return resolved.Item1;
			}

			/// <summary>
			/// Elements with no point get a stored default answer instead of a position test.
			/// </summary>
			internal bool IsNearSnapPoint(Element element)
			{
				XYZ point = owner.GetElementPoint(element);
				if (point != null)
				{
					return ConnectorFilters.AreSamePosition(point, snappedPoint, StateCodes.GetDouble(124524));
				}
				return StateCodes.GetInt32(124532) != 0;
			}

			/// <summary>
			/// Allowed elements match by ElementId against the narrowed candidates, so each
			/// duplicate occurrence in the pairs is kept or dropped together.
			/// </summary>
			internal bool HasCandidate((Element, RevitLinkInstance) pair)
			{
				if (owner.AllowElement(pair.Item1))
				{
					return candidates.Any(candidate => ElementIdEquality.Invoke(ElementIdAccessor.Get(candidate), ElementIdAccessor.Get(pair.Item1)));
				}
				return StateCodes.GetInt32(124536) != 0;
			}

			internal XYZ GetReferencePoint(Reference reference)
			{
				bool found;
				return PickerGeometryAccessor.Invoke(owner).ResolvePoint(reference, out found);
			}

			/// <summary>
			/// Sets the picker flag twice: one stored value when there are no parts, another once
			/// the first part is used. That part's point is projected onto its curve geometry when
			/// it has a curve.
			/// </summary>
			internal XYZ PickFallbackPoint()
			{
				XYZ point = DefaultPointFactory.Invoke();
				PickerFlagSetter.Invoke(owner, StateCodes.GetInt32(124596) != 0);
				if (Sequences.IsNullOrEmpty<MepPart>(PickerPartsAccessor.Invoke(owner)))
				{
					return point;
				}
				PickerFlagSetter.Invoke(owner, StateCodes.GetInt32(124600) != 0);
				MepPart part = PickerPartsAccessor.Invoke(owner).First<MepPart>();
				if (MepPartCurveAccessor.Get(part) == null)
				{
					return MepPartPointAccessor.Get(part);
				}
				return CurveProjector.Get(CurveGeometryAccessor.Get(MepPartCurveAccessor.Get(part)), MepPartPointAccessor.Get(part));
			}
		}

		private sealed class PointAccumulator
		{
			public XYZ accumulatedPoint;

			internal void AddPoint(MepPart part)
			{
				// Starts from null on the first call, and each call combines the running point
				// with the next part's point.
				accumulatedPoint = PointFactory.Invoke(accumulatedPoint, MepPartPointAccessor.Get(part));
			}
		}

		private sealed class GridFilter
		{
			public XYZ targetPoint;

			public PickContext context;

			internal bool GridMatchesTarget(Grid grid)
			{
				// The match result, as 1 or 0, is compared with a stored code, which decides
				// whether matching or non-matching grids pass.
				return (ConnectorFilters.AreSamePosition(context.owner.GetElementPoint(grid), targetPoint, StateCodes.GetDouble(124604)) ? 1 : 0) == StateCodes.GetInt32(124612);
			}
		}
	}
}
