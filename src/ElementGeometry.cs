/*
 * Wraps one Revit element's geometry and answers spatial queries on it: which points lie on a
 * face, which planar face lies nearest a point, and which point lies furthest along a direction.
 * The constructor fixes the geometry and a transform once. Each query then walks that geometry,
 * filters it by type (Point, Line, Solid, Face) and compares it with incoming points and
 * directions after they pass through a helper applied to the stored transform. Results are
 * returned as PointLocation objects that carry the stored transform. Extreme points on faces come
 * from an iterative UV search, which can fall back to a similar search along the face's boundary
 * curves.
 */
namespace alleBex;

using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

internal sealed partial class ElementGeometry
{
	/// <summary>
	/// Passed through to TryGetExtreme. In FindFacePointByMode only Maximum has a projection
	/// fallback, so Minimum returns null when no vertex point on the face qualifies.
	/// </summary>
	public enum SelectionMode
	{
		Maximum,
		Minimum
	}

	public const double Tolerance = 0.01;
	private readonly View view;
	private readonly Element element;
	private readonly GeometryElement geometry;
	private readonly Transform transform;
	private readonly GeometryInstance geometryInstance;

	/// <summary>
	/// Uses default Options unless the view accessor yields a view, in which case a second Options
	/// object configured for that view and two constant flags replaces them.
	/// </summary>
	internal ElementGeometry(Element element, View view, bool useSymbolGeometry)
	{
		this.element = element;
		this.view = view;
		var options = new Options();
		if (ViewAccessor.Get(this) is not null)
		{
			var viewOptions = new Options();
			StaticHolder0875.Invoke(viewOptions, ViewAccessor.Get(this));
			OptionsFlagSetter.Invoke(viewOptions, StateCodes.GetConstant(86140) != 0);
			StaticHolder0063.Invoke(viewOptions, StateCodes.GetConstant(86144) != 0);

			options = viewOptions;
		}

		// Assigned before the try block so the transform has a value even when geometry retrieval
		// throws.
		transform = InfernoHolder.Get();

		try
		{
			geometry = SingletonHolder06410.Invoke(ElementAccessor.Get(this), options);

			// Grids keep their raw geometry, and geometryInstance stays null for them.
			if (GridCast.AsGrid(ElementAccessor.Get(this)) is not null) return;
			geometryInstance = SingletonHolder41.Get(this).OfType<GeometryInstance>().FirstOrDefault();

			// When this check against the cached geometry object matches, the element's own
			// geometry and the initial transform are kept.
			if (ObjectsEqual.Get(Meadow2.Get(this), GeometryObjectHolder.CachedGeometryObject)) return;

			// Symbol geometry keeps the initial transform. Instance geometry replaces the
			// transform with one read from the same source, so points and transform stay paired.
			if (useSymbolGeometry)
			{
				geometry = VergeHolder.Invoke(Meadow2.Get(this));
			}
			else
			{
				geometry = SelfInstanceHolder54.Invoke(Meadow2.Get(this));
				transform = SingletonHolder0814.Invoke(Meadow2.Get(this));
			}
		}
		catch
		{
			// Any failure leaves the fallback geometry in place of an exception. The transform
			// keeps whatever value it had reached by then.
			geometry = GeometryHolder.GeometryValue;
		}
	}

	public View View => view;

	public Element Element => element;

	public GeometryElement Geometry => geometry;

	public Transform Transform => transform;

	public GeometryInstance GeometryInstance => geometryInstance;

	public XYZ ConvertPointToWorld(XYZ point)
	{
		// Maps the point with a value derived from the stored transform rather than with the
		// transform itself. TryFindFace and FindFacePointByMode compare this result against face
		// geometry.
		return SingletonHolder713.Invoke(InstanceHolder062.Invoke(SelfHolder0552.Get(this)), point);
	}

	public XYZ ConvertDirectionToWorld(XYZ direction)
	{
		// Direction counterpart of ConvertPointToWorld, built from the same derived transform
		// value, so normals and points stay in one frame.
		return SelfHolder0162.Invoke(InstanceHolder062.Invoke(SelfHolder0552.Get(this)), direction);
	}

	/// <summary>
	/// Applies the stored transform directly. GetFacePointsXyz and GetAllPoints map geometry points
	/// outward with it.
	/// </summary>
	public XYZ TransformPoint(XYZ point)
		=> SingletonHolder713.Invoke(SelfHolder0552.Get(this), point);

	public PointLocation WrapPoint(Point point)
	{
		// The cached geometry object acts as a sentinel and yields null instead of a location.
		if (!ObjectsDiffer.Get(point, GeometryObjectHolder.CachedGeometryObject)) return null;
		return new PointLocation(point, SelfHolder0552.Get(this));
	}

	public XYZ ToModelDirection(XYZ direction)
		=> SelfHolder0162.Invoke(SelfHolder0552.Get(this), direction);

	public IEnumerable<Point> GetPoints()
	{
		return SingletonHolder41.Get(this).OfType<Point>();
	}

	private IEnumerable<XYZ> GetEdgePoints()
	{
		// Collects the points the helper returns for every edge of every solid. GetAllPoints only
		// uses them for family instances.
		return SingletonHolder41.Get(this).OfType<Solid>().SelectMany(solid => SingletonHolder0423.Invoke(solid).Cast<Edge>())
			.SelectMany(edge => InstanceHolderFive5.Invoke(edge));
	}

	private IEnumerable<XYZ> GetLinePoints()
	{
		return SingletonHolder41.Get(this).OfType<Line>().SelectMany<Line, XYZ>(line =>
		{
			// Lines that fail the helper's check contribute an array built from a constant size,
			// with one slot filled from the line. Other lines contribute the helper's own points.
			if (!InstanceHolder0953.Invoke(line))
			{
				XYZ[] points = XyzArrays.NewXyzArray(StateCodes.GetConstant(138420));
				points[StateCodes.GetConstant(138424)] = CookieJar2.Invoke(line);
				return points;
			}

			return SelfInstanceHolder021.Invoke(line);
		});
	}

	public IEnumerable<Point> GetFacePoints(Face face)
	{
		// Keeps the geometry points whose distance to the face is below a constant threshold. The
		// sentinel face yields an empty set.
		if (!ObjectsEqual.Get(face, GeometryObjectHolder.CachedGeometryObject))
			return GetPoints()
				.Where(point =>
					ConnectorFilters.DistanceToFace(face, SelfHolder1093.Invoke(point)) <
					StateCodes.GetDouble(138432));

		return Array.Empty<Point>();
	}

	public IEnumerable<XYZ> GetFacePointsXyz(Face face)
	{
		// Same distance filter as GetFacePoints, with its own threshold key, but the results are
		// mapped through TransformPoint. The sentinel face check runs per point, so that face
		// yields nothing.
		return GetPoints()
			.Where(_ => ObjectsDiffer.Get(face, GeometryObjectHolder.CachedGeometryObject))
			.Where(point =>
				ConnectorFilters.DistanceToFace(face, SelfHolder1093.Invoke(point)) <
				StateCodes.GetDouble(138440))
			.Select(TransformPoint);
	}

	public XYZ TransformPoint(Point point)
	{
		return SingletonHolder713.Invoke(SelfHolder0552.Get(this),
			SelfHolder1093.Invoke(point));
	}

	public PointLocation FindPointAt(XYZ point)
	{
		// Searches with the raw point. FindPointAtWorld converts the point first. Both return null
		// when TryGetExtreme fails.
		if (!TryGetExtreme(GetPoints(), point,
				(SelectionMode)StateCodes.GetConstant(85836), out var found)) return null;
		return new PointLocation(found, SelfHolder0552.Get(this));
	}

	public PointLocation FindPointAtWorld(XYZ point)
	{
		if (!TryGetExtreme(GetPoints(), ConvertPointToWorld(point),
				(SelectionMode)StateCodes.GetConstant(85840), out var found)) return null;
		return new PointLocation(found, SelfHolder0552.Get(this));
	}

	public IEnumerable<PlanarFace> GetPlanarFaces()
	{
		// Only solids whose face-set measure exceeds a constant contribute their planar faces.
		return SingletonHolder41.Get(this)
			.OfType<Solid>().Where(solid => SlotHolder41.Invoke(Strait.Invoke(solid)) > StateCodes.GetConstant(138428))
			.SelectMany(solid => Strait.Invoke(solid).OfType<PlanarFace>());
	}

	public Face FindFaceAt(XYZ point, XYZ direction = null)
	{
		// The boolean result of TryFindFace is discarded, so the face it assigned is returned even
		// when it reports failure.
		var requireTolerance = StateCodes.GetConstant(85844);
		var useAngleLimit = StateCodes.GetConstant(85848);
		double? tolerance = default;
		NullableDoubleResetter.ResetNullableDouble(ref tolerance);
		TryFindFace(point, requireTolerance != 0, out var face, direction, useAngleLimit != 0, tolerance);
		return face;
	}

	public bool TryFindFace(XYZ point, bool requireTolerance, out Face face, XYZ direction = null,
		bool useAngleLimit = false, double? tolerance = null)
	{
		// A null point gives a null face and a constant result, without touching the geometry.
		if (point == null)
		{
			face = null;
			return StateCodes.GetConstant(85852) != 0;
		}

		// An explicit tolerance wins. Otherwise a constant default becomes the limit used for the
		// UV filter and the final distance check.
		var limit = SingletonHolder11312.Get(ref tolerance, StateCodes.GetDouble(85856));
		var localPoint = ConvertPointToWorld(point);
		var localDirection = direction != null ? ConvertDirectionToWorld(direction) : DirectionDefaults.Value;
		// The pipeline filters faces by normal against the direction, projects the point onto each
		// survivor to get a UV and a distance, optionally drops UVs that are too far out, and
		// picks the smallest distance.
		var match = GetPlanarFaces().Where(candidate =>
				{
					double? candidateTolerance = default;
					if (localDirection != null)
					{
						// Without the angle limit, the raw dot product must differ from a constant
						// threshold. With it, the absolute dot product must be close to another
						// constant, which accepts normals facing either way.
						if (!useAngleLimit)
						{
							double dot = DistanceCalculator.Invoke(FaceNormalGetter.Invoke(candidate), localDirection);
							double threshold = StateCodes.GetDouble(138448);
							NullableDoubleResetter.ResetNullableDouble(ref candidateTolerance);
							return (DoubleTolerance.AreClose(dot, threshold, candidateTolerance) ? 1 : 0) == StateCodes.GetConstant(138456);
						}

						double absoluteDot = InstanceHolder0553.Get(
							DistanceCalculator.Invoke(FaceNormalGetter.Invoke(candidate), localDirection));
						double angleThreshold = StateCodes.GetDouble(138460);
						NullableDoubleResetter.ResetNullableDouble(ref candidateTolerance);
						return DoubleTolerance.AreClose(absoluteDot, angleThreshold, candidateTolerance);
					}

					return StateCodes.GetConstant(138468) != 0;
				})
			.Select(candidate =>
				{
					UV uv = default;
					double distance = default;
					StateHolder552.Invoke(SingletonHolder0246.Invoke(candidate), localPoint, ref uv, ref distance);
					return (candidate, uv, distance);
				})
			.Where(entry =>
				{
					// Only with the angle limit does the UV magnitude matter: the face is compared
					// against the limit scaled by a constant.
					if (useAngleLimit)
						return (!(GlobalSettingsRegistry.Invoke(entry.uv) <= ConstantHolder60.Get(StateCodes.GetDouble(138472)) * limit) ? 1 : 0) ==
						       StateCodes.GetConstant(138480);

					return StateCodes.GetConstant(138484) != 0;
				})
			.OrderBy(entry => entry.distance)
			.FirstOrDefault();

		// When no face survives, FirstOrDefault yields the default tuple, so the face is null and
		// the distance is 0.
		face = match.candidate;

		if (ObjectsDiffer.Get(face, GeometryObjectHolder.CachedGeometryObject))
		{
			// With requireTolerance, success also needs the projection distance to be close to a
			// constant within the limit.
			if (requireTolerance) return DoubleTolerance.AreClose(match.distance, StateCodes.GetDouble(85864), limit);
			return StateCodes.GetConstant(85872) != 0;
		}

		return StateCodes.GetConstant(85876) != 0;
	}

	public bool TryFindFace(XYZ point, out Face face, XYZ direction = null,
		bool useAngleLimit = false, double? tolerance = null)
		=> TryFindFace(point, StateCodes.GetConstant(85880) != 0, out face, direction, useAngleLimit, tolerance);

	public PointLocation FindClosestPoint(IEnumerable<Point> points,
		XYZ direction, bool useFaceLimit = false)
	{
		// A null sequence means every point of the geometry is searched.
		points ??= GetPoints();
		XYZ localDirection = ConvertDirectionToWorld(direction);

		// Scores each point as a constant offset plus the sum of three component-wise products of
		// its coordinates with the converted direction. The point that sorts first by that score
		// is returned.
		if (!Sequences.None(points))
		{
			if (points is null) return null;

			return SequenceHelpers.SortBy(points.Select(point =>
						new PointDistancePair<Point, double>(point,
							StateCodes.GetDouble(138492) +
							SelfHolder0283.Invoke(SelfHolder1093.Invoke(point)) * SelfHolder0283.Invoke(localDirection) +
							InstanceHolder0939.Invoke(SelfHolder1093.Invoke(point)) * InstanceHolder0939.Invoke(localDirection) +
							InstanceHolder092.Invoke(SelfHolder1093.Invoke(point)) * InstanceHolder092.Invoke(localDirection))),
					pair => DefaultAnchorFour.Invoke(pair))
				.Select(pair => WrapPoint(PairItemGetter.Invoke(pair))).First();
		}

		// With no points, the search switches to faces. Each face is paired with the absolute
		// projection of the direction on a face vector evaluated at the center of its UV box.
		localDirection = XYZNormalizer.Invoke(localDirection);

		var faces = SingletonHolder41.Get(this).OfType<Solid>()
			.SelectMany(solid => Strait.Invoke(solid).Cast<Face>())
			.Select(face =>
			{
				var box = StaticHolder0794.Invoke(face);
				var center = WebhookDispatcher.Get(
					UvAdder.Get(SelfHolder1074.Invoke(box), Tag30.Invoke(box)),
					StateCodes.GetDouble(138500));
				return (face, InstanceHolder0553.Get(DistanceCalculator.Invoke(localDirection, InstanceHolderEleven2.Invoke(face, center))));
			})
			.ToArray();

		// Geometry without solid faces yields null.
		if (Sequences.None(faces)) return null;

		// Results are ordered by extreme distance and then by alignment, and the last one is
		// taken. For example, entries (5, 0.2), (5, 0.9) and (3, 1.0) select the one at distance 5
		// with alignment 0.9.
		return new PointLocation(
			faces.Where(entry =>
				{
					double? tolerance = default;
					if (useFaceLimit)
					{
						double alignment = entry.Item2;
						double threshold = StateCodes.GetDouble(138508);
						NullableDoubleResetter.ResetNullableDouble(ref tolerance);
						return (DoubleTolerance.AreClose(alignment, threshold, tolerance) ? 1 : 0) == StateCodes.GetConstant(138516);
					}

					return StateCodes.GetConstant(138520) != 0;
				})
				.Select(entry =>
				{
					var (point, distance) = FindExtremePoint(entry.face, localDirection);
					return (point, distance, entry.Item2);
				})
				.OrderBy(entry => entry.distance)
				.ThenBy(entry => entry.Item3)
				.LastOrDefault().point, SelfHolder0552.Get(this));
	}

	/// <summary>
	/// Climbs the face from the center of its UV box along the UV gradient of the projection on the
	/// direction. The step starts from the box's width plus height divided by two constants.
	/// </summary>
	private static (XYZ, double) FindExtremePoint(Face face, XYZ direction)
	{
		double? tolerance = default;

		var box = StaticHolder0794.Invoke(face);
		var center = WebhookDispatcher.Get(
			UvAdder.Get(SelfHolder1074.Invoke(box), Tag30.Invoke(box)), StateCodes.GetDouble(85896));
		var size = SingletonHolder051.Get(Tag30.Invoke(box), SelfHolder1074.Invoke(box));

		var step = (Tag75.Invoke(size) + SelfInstanceHolder1094.Invoke(size)) / StateCodes.GetDouble(85904) /
			StateCodes.GetDouble(85912);

		var current = center;
		var best = current;

		double bestDistance = DistanceCalculator.Invoke(direction, Holder99.Invoke(face, best));
		int iteration = StateCodes.GetConstant(85920);
		double previousDistance = StateCodes.GetDouble(85924);

		while (true)
		{
			int previousIteration = iteration;
			iteration = previousIteration + StateCodes.GetConstant(85972);
			// A constant iteration cap ends the loop. The best point found so far is then
			// returned.
			if (previousIteration >= StateCodes.GetConstant(85976)) break;

			Transform derivatives = InstanceHolder0776.Invoke(face, current);
			double du = DistanceCalculator.Invoke(SentinelType23.Invoke(derivatives), direction);
			double dv = DistanceCalculator.Invoke(KelpSink.Invoke(derivatives), direction);

			var gradient = StaticHolder302.Get(du, dv);
			var distance = DistanceCalculator.Invoke(direction, Holder99.Invoke(face, current));

			if (distance > bestDistance)
			{
				bestDistance = distance;
				best = current;
				double gradientLength = GlobalSettingsRegistry.Invoke(gradient);
				double threshold = StateCodes.GetDouble(85932);

				NullableDoubleResetter.ResetNullableDouble(ref tolerance);

				// A new best with a gradient length close to a constant threshold counts as
				// converged and returns immediately.
				if (DoubleTolerance.AreClose(gradientLength, threshold, tolerance))
					return (Holder99.Invoke(face, best), bestDistance);
			}

			// A drop in distance since the last step rescales the step by a constant factor.
			if (distance < previousDistance)
				step *= StateCodes.GetDouble(85940);

			double currentStep = step;
			var next = UvAdder.Get(current, UvScaler.Get(currentStep, gradient));
			int attempts = StateCodes.GetConstant(85948);

			// The candidate must stay inside the UV box. It must also pass the point-in-face
			// check, but only for faces whose integer property equals a constant. Each failure
			// rescales only this candidate's step.
			while ((IntValueGetter.Invoke(Holder0973.Invoke(face)) == StateCodes.GetConstant(85968) && !Holder0093.Invoke(face, next)) ||
			       !ConnectorFilters.ContainsUv(box, next))
			{
				currentStep *= StateCodes.GetDouble(85952);
				next = UvAdder.Get(current, UvScaler.Get(currentStep, gradient));
				int attempt = attempts;
				attempts = attempt + StateCodes.GetConstant(85960);
				// After a constant number of rejected candidates, the search gives up on the
				// surface and takes the sorted extreme point over all boundary curves of the face.
				if (attempt >= StateCodes.GetConstant(85964))
					return SequenceHelpers.FirstOrFallback(SequenceHelpers.SortBy(
						InstanceHolder02310.Invoke(face).SelectMany<CurveLoop, Curve>(loop => loop)
							.Select(curve => FindExtremePoint(curve, direction)),
						entry => entry.Item2));
			}

			current = next;
			previousDistance = distance;
		}

		return (Holder99.Invoke(face, best), bestDistance);
	}

	/// <summary>
	/// One-dimensional version of the face search along a curve parameter. The better of the two
	/// constant end parameters seeds the best point, then the search walks by the projected first
	/// derivative.
	/// </summary>
	private static (XYZ, double) FindExtremePoint(Curve curve, XYZ direction)
	{
		double? tolerance = default;
		var state = (direction, curve);

		var stepScale = StateCodes.GetDouble(85980);

		var startDistance = ProjectAt(StateCodes.GetDouble(85988), state);
		var endDistance = ProjectAt(StateCodes.GetDouble(85996), state);

		double bestDistance, bestParameter;
		if (startDistance > endDistance)
		{
			bestDistance = startDistance;
			bestParameter = StateCodes.GetDouble(86004);
		}
		else
		{
			bestDistance = endDistance;
			bestParameter = StateCodes.GetDouble(86012);
		}

		double parameter = StateCodes.GetDouble(86020);
		int iteration = StateCodes.GetConstant(86028);
		double previousDistance = StateCodes.GetDouble(86032);
		double previousSlope = StateCodes.GetDouble(86040);

		while (true)
		{
			int previousIteration = iteration;
			iteration = previousIteration + StateCodes.GetConstant(86104);
			// The walk stops after a constant number of iterations or when the parameter leaves a
			// constant range.
			if (!(previousIteration < StateCodes.GetConstant(86108) &&
			      parameter <= StateCodes.GetDouble(86112) &&
			      parameter >= StateCodes.GetDouble(86120))) break;

			var distance = ProjectAt(parameter, state);
			var slope = DistanceCalculator.Invoke(
				SentinelType23.Invoke(CurveDerivatives.Invoke(curve, parameter, StateCodes.GetConstant(86048) != 0)),
				direction);

			if (distance > bestDistance)
			{
				bestDistance = distance;
				bestParameter = parameter;
				double slopeValue = slope;
				double threshold = StateCodes.GetDouble(86052);

				NullableDoubleResetter.ResetNullableDouble(ref tolerance);

				if (DoubleTolerance.AreClose(slopeValue, threshold, tolerance))
					return (SentinelHolder007.Invoke(curve, parameter, StateCodes.GetConstant(86060) != 0), distance);
			}

			if (distance < previousDistance)
				stepScale *= StateCodes.GetDouble(86064);

			double delta = InstanceHolder0658.Get(slope) * stepScale;
			// A near-zero step falls back to the previous slope. The sign is flipped when the
			// distance grew, so the walk can move off a flat spot.
			if (DoubleTolerance.AreClose(delta, StateCodes.GetDouble(86072), StateCodes.GetDouble(86080)))
				delta = (previousDistance < distance ? -InstanceHolder0658.Get(previousSlope) : InstanceHolder0658.Get(previousSlope)) * stepScale;

			// If the step is still near zero, the walk ends with the best point found so far.
			if (DoubleTolerance.AreClose(delta, StateCodes.GetDouble(86088), StateCodes.GetDouble(86096))) break;

			parameter += delta;
			previousDistance = distance;
			previousSlope = slope;
		}

		return (SentinelHolder007.Invoke(curve, bestParameter, StateCodes.GetConstant(86128) != 0), bestDistance);
	}

	/// <summary>
	/// Projects the curve point at the given parameter onto the direction. The tuple bundles both
	/// inputs so the end-point checks and the walk share one call shape.
	/// </summary>
	private static double ProjectAt(double parameter, (XYZ direction, Curve curve) state)
		=> DistanceCalculator.Invoke(state.direction, SentinelHolder007.Invoke(state.curve, parameter, StateCodes.GetConstant(86136) != 0));

	/// <summary>
	/// Prefers vertex points lying on the face. Only when none exist does it run the surface
	/// search, using the converted direction.
	/// </summary>
	public PointLocation GetFaceNearestPoint(Face face, XYZ direction)
	{
		var pts = GetFacePoints(face);

		if (pts != null && pts.Any())
			return FindClosestPoint(pts, direction, StateCodes.GetConstant(86132) != 0);

		return new(FindExtremePoint(face, ConvertDirectionToWorld(direction)).Item1, SelfHolder0552.Get(this));
	}

	public PointLocation FindFacePointByMode(Face face, XYZ point,
		SelectionMode mode)
	{
		var facePoints = GetFacePoints(face).ToArray();
		var localPoint = ConvertPointToWorld(point);

		// Face vertex points are tried first, and any match is returned directly.
		if (facePoints.Any() && TryGetExtreme(facePoints, localPoint, mode,
				out var found)) return new(found, SelfHolder0552.Get(this));

		try
		{
			switch (mode)
			{
				case SelectionMode.Maximum:
					// For Maximum, the direct intersection result is used when it carries a point.
					// Otherwise the point is projected to UV.
					var intersection = SelfInstanceHolder02.Invoke(face, localPoint);
					if (intersection is not null && StaticHolder0483.Get(intersection) is not null)
						return new(StaticHolder0483.Invoke(intersection), SelfHolder0552.Get(this));

					UV uv = default;
					double distance = default;
					StateHolder552.Invoke(SingletonHolder0246.Invoke(face), localPoint, ref uv, ref distance);

					if (Holder0093.Invoke(face, uv))
						return new(Holder99.Invoke(face, uv), SelfHolder0552.Get(this));

					// A UV outside the face is clamped into its bounding box. For example, with a
					// u range of 0 to 4, a u of 5 becomes 4 before evaluation.
					var bbox = StaticHolder0794.Invoke(face);
					var u = Tag75.Invoke(uv);
					u = u > Tag75.Invoke(Tag30.Invoke(bbox)) ? Tag75.Invoke(Tag30.Invoke(bbox)) : u;
					u = u < Tag75.Invoke(SelfHolder1074.Invoke(bbox)) ? Tag75.Invoke(SelfHolder1074.Invoke(bbox)) : u;

					var v = SelfInstanceHolder1094.Invoke(uv);
					v = v > SelfInstanceHolder1094.Invoke(Tag30.Invoke(bbox)) ? SelfInstanceHolder1094.Invoke(Tag30.Invoke(bbox)) : v;
					v = v < SelfInstanceHolder1094.Invoke(SelfHolder1074.Invoke(bbox)) ? SelfInstanceHolder1094.Invoke(SelfHolder1074.Invoke(bbox)) : v;

					uv = StaticHolder302.Get(u, v);
					return new(Holder99.Invoke(face, uv), SelfHolder0552.Get(this));
			}
		}
		catch (Exception)
		{
			// Any exception during the fallback returns this fixed value instead of propagating.
			return ElementFilterHolder3.Filter;
		}

		return null;
	}

	/// <summary>
	/// Gathers the wrapped point locations for every element. Line and edge points are added only
	/// when the element is a FamilyInstance. The list is returned inside a read-only wrapper.
	/// </summary>
	public IEnumerable<XYZ> GetAllPoints()
	{
		List<XYZ> pts = [];

		SingletonHolder1026.Invoke(pts, GetPoints().Select(ToLocationXyz));
		SingletonHolder1026.Invoke(pts, FamilyInstanceCastHelper.AsFamilyInstance(ElementAccessor.Get(this)) is null
			? Array.Empty<XYZ>()
			: GetLinePoints().Select(TransformPoint));
		SingletonHolder1026.Invoke(pts, FamilyInstanceCastHelper.AsFamilyInstance(ElementAccessor.Get(this)) is null
			? Array.Empty<XYZ>()
			: GetEdgePoints().Select(TransformPoint));

		return new ReadOnlyListWrapper<XYZ>(pts);
	}

	/// <summary>
	/// Wraps the point with the stored transform, then reads its XYZ through the helper.
	/// </summary>
	private XYZ ToLocationXyz(Point point)
	{
		return SharedInstanceHolder031.Invoke(WrapPoint(point));
	}
}
