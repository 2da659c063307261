// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class XYZ
	{
		internal const double Tolerance = 1e-9;

		public XYZ() { }

		public XYZ(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; }
		public double Y { get; }
		public double Z { get; }

		public double this[int index] => index == 0 ? X : index == 1 ? Y : index == 2 ? Z : throw new ArgumentOutOfRangeException(nameof(index));

		public static XYZ Zero => new XYZ(0, 0, 0);
		public static XYZ BasisX => new XYZ(1, 0, 0);
		public static XYZ BasisY => new XYZ(0, 1, 0);
		public static XYZ BasisZ => new XYZ(0, 0, 1);

		public XYZ Add(XYZ source) => new XYZ(X + source.X, Y + source.Y, Z + source.Z);
		public XYZ Subtract(XYZ source) => new XYZ(X - source.X, Y - source.Y, Z - source.Z);
		public XYZ Multiply(double value) => new XYZ(X * value, Y * value, Z * value);
		public XYZ Divide(double value) => new XYZ(X / value, Y / value, Z / value);
		public XYZ Negate() => new XYZ(-X, -Y, -Z);
		public double DotProduct(XYZ source) => X * source.X + Y * source.Y + Z * source.Z;

		public XYZ CrossProduct(XYZ source) =>
			new XYZ(Y * source.Z - Z * source.Y, Z * source.X - X * source.Z, X * source.Y - Y * source.X);

		public double TripleProduct(XYZ middle, XYZ right) => DotProduct(middle.CrossProduct(right));
		public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
		public double DistanceTo(XYZ source) => Subtract(source).GetLength();
		public bool IsZeroLength() => GetLength() < Tolerance;
		public bool IsUnitLength() => Math.Abs(GetLength() - 1) < Tolerance;

		public XYZ Normalize()
		{
			var length = GetLength();
			return length < Tolerance ? Zero : Divide(length);
		}

		public bool IsAlmostEqualTo(XYZ source) => IsAlmostEqualTo(source, Tolerance);

		public bool IsAlmostEqualTo(XYZ source, double tolerance) =>
			Math.Abs(X - source.X) <= tolerance && Math.Abs(Y - source.Y) <= tolerance && Math.Abs(Z - source.Z) <= tolerance;

		public double AngleTo(XYZ source)
		{
			var lengths = GetLength() * source.GetLength();
			if (lengths < Tolerance)
				return 0;
			return Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(source) / lengths)));
		}

		public double AngleOnPlaneTo(XYZ right, XYZ normal)
		{
			var n = normal.Normalize();
			var a = Subtract(n.Multiply(DotProduct(n)));
			var b = right.Subtract(n.Multiply(right.DotProduct(n)));
			var angle = Math.Atan2(a.CrossProduct(b).DotProduct(n), a.DotProduct(b));
			return angle < 0 ? angle + 2 * Math.PI : angle;
		}

		public static XYZ operator +(XYZ left, XYZ right) => left.Add(right);
		public static XYZ operator -(XYZ left, XYZ right) => left.Subtract(right);
		public static XYZ operator -(XYZ source) => source.Negate();
		public static XYZ operator *(XYZ left, double value) => left.Multiply(value);
		public static XYZ operator *(double value, XYZ right) => right.Multiply(value);
		public static XYZ operator /(XYZ left, double value) => left.Divide(value);

		public override string ToString() =>
			string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", X, Y, Z);
	}

	public class UV
	{
		public UV() { }

		public UV(double u, double v)
		{
			U = u;
			V = v;
		}

		public double U { get; }
		public double V { get; }
		public static UV Zero => new UV(0, 0);
		public static UV BasisU => new UV(1, 0);
		public static UV BasisV => new UV(0, 1);
		public UV Add(UV source) => new UV(U + source.U, V + source.V);
		public UV Subtract(UV source) => new UV(U - source.U, V - source.V);
		public UV Multiply(double value) => new UV(U * value, V * value);
		public UV Divide(double value) => new UV(U / value, V / value);
		public UV Negate() => new UV(-U, -V);
		public double GetLength() => Math.Sqrt(U * U + V * V);
		public double DistanceTo(UV source) => Subtract(source).GetLength();
		public double DotProduct(UV source) => U * source.U + V * source.V;
		public double CrossProduct(UV source) => U * source.V - V * source.U;

		public UV Normalize()
		{
			var length = GetLength();
			return length < XYZ.Tolerance ? Zero : Divide(length);
		}

		public bool IsAlmostEqualTo(UV source) => IsAlmostEqualTo(source, XYZ.Tolerance);
		public bool IsAlmostEqualTo(UV source, double tolerance) => Math.Abs(U - source.U) <= tolerance && Math.Abs(V - source.V) <= tolerance;
		public static UV operator +(UV left, UV right) => left.Add(right);
		public static UV operator -(UV left, UV right) => left.Subtract(right);
		public static UV operator -(UV source) => source.Negate();
		public static UV operator *(UV left, double value) => left.Multiply(value);
		public static UV operator *(double value, UV right) => right.Multiply(value);
		public static UV operator /(UV left, double value) => left.Divide(value);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000})", U, V);
	}

	public class Transform : IDisposable
	{
		public Transform(Transform source)
		{
			Origin = source.Origin;
			BasisX = source.BasisX;
			BasisY = source.BasisY;
			BasisZ = source.BasisZ;
		}

		private Transform() { }

		public XYZ Origin { get; set; } = XYZ.Zero;
		public XYZ BasisX { get; set; } = XYZ.BasisX;
		public XYZ BasisY { get; set; } = XYZ.BasisY;
		public XYZ BasisZ { get; set; } = XYZ.BasisZ;
		public static Transform Identity => new Transform();

		public XYZ get_Basis(int index) => index == 0 ? BasisX : index == 1 ? BasisY : BasisZ;

		public bool IsIdentity =>
			Origin.IsZeroLength() && BasisX.IsAlmostEqualTo(XYZ.BasisX) && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);

		public bool IsTranslation =>
			BasisX.IsAlmostEqualTo(XYZ.BasisX) && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);

		public double Determinant => BasisX.TripleProduct(BasisY, BasisZ);
		public bool HasReflection => Determinant < 0;
		public double Scale => BasisX.GetLength();

		public static Transform CreateTranslation(XYZ vector) => new Transform { Origin = vector };

		public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);

		public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
		{
			var n = axis.Normalize();
			XYZ Rotate(XYZ v) =>
				v.Multiply(Math.Cos(angle)) + n.CrossProduct(v).Multiply(Math.Sin(angle)) + n.Multiply(n.DotProduct(v) * (1 - Math.Cos(angle)));
			var t = new Transform { BasisX = Rotate(XYZ.BasisX), BasisY = Rotate(XYZ.BasisY), BasisZ = Rotate(XYZ.BasisZ) };
			t.Origin = origin - t.OfVector(origin);
			return t;
		}

		public static Transform CreateReflection(Plane plane)
		{
			var n = plane.Normal.Normalize();
			XYZ Reflect(XYZ v) => v - n.Multiply(2 * v.DotProduct(n));
			var t = new Transform { BasisX = Reflect(XYZ.BasisX), BasisY = Reflect(XYZ.BasisY), BasisZ = Reflect(XYZ.BasisZ) };
			t.Origin = n.Multiply(2 * plane.Origin.DotProduct(n));
			return t;
		}

		public XYZ OfPoint(XYZ point) => Origin + OfVector(point);

		public XYZ OfVector(XYZ vector) => BasisX.Multiply(vector.X) + BasisY.Multiply(vector.Y) + BasisZ.Multiply(vector.Z);

		public Transform Multiply(Transform right) =>
			new Transform { Origin = OfPoint(right.Origin), BasisX = OfVector(right.BasisX), BasisY = OfVector(right.BasisY), BasisZ = OfVector(right.BasisZ) };

		public static Transform operator *(Transform left, Transform right) => left.Multiply(right);

		public Transform Inverse
		{
			get
			{
				var det = Determinant;
				var x = BasisY.CrossProduct(BasisZ).Divide(det);
				var y = BasisZ.CrossProduct(BasisX).Divide(det);
				var z = BasisX.CrossProduct(BasisY).Divide(det);
				// rows of the inverse are x, y, z
				var inv = new Transform
				{
					BasisX = new XYZ(x.X, y.X, z.X),
					BasisY = new XYZ(x.Y, y.Y, z.Y),
					BasisZ = new XYZ(x.Z, y.Z, z.Z)
				};
				inv.Origin = inv.OfVector(Origin).Negate();
				return inv;
			}
		}

		public bool AlmostEqual(Transform right) =>
			Origin.IsAlmostEqualTo(right.Origin) && BasisX.IsAlmostEqualTo(right.BasisX) && BasisY.IsAlmostEqualTo(right.BasisY) && BasisZ.IsAlmostEqualTo(right.BasisZ);

		public void Dispose() { }
	}

	public enum SetComparisonResult
	{
		LeftEmpty = 2,
		RightEmpty = 4,
		BothEmpty = 6,
		Disjoint = 8,
		Overlap = 16,
		Subset = 32,
		Superset = 64,
		Equal = 128
	}

	public class IntersectionResult
	{
		public XYZ XYZPoint { get; set; }
		public UV UVPoint { get; set; }
		public double Parameter { get; set; }
		public double Distance { get; set; }
		public double EdgeParameter { get; set; }
	}

	public class IntersectionResultArray : IEnumerable
	{
		private readonly List<IntersectionResult> items = new List<IntersectionResult>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public IntersectionResult get_Item(int index) => items[index];
		public void Append(IntersectionResult item) => items.Add(item);
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class ClosestPointsPairBetweenTwoCurves
	{
		public XYZ XYZPointOnFirstCurve { get; set; }
		public XYZ XYZPointOnSecondCurve { get; set; }
		public double ParameterOnFirstCurve { get; set; }
		public double ParameterOnSecondCurve { get; set; }
		public double Distance { get; set; }
	}

	public class GeometryObject : IDisposable
	{
		public ElementId GraphicsStyleId { get; set; } = ElementId.InvalidElementId;
		public Visibility Visibility { get; set; } = Visibility.Visible;
		public bool IsElementGeometry { get; set; }
		public void Dispose() { }
	}

	public enum Visibility
	{
		Invisible = 0,
		Visible = 1
	}

	public class Point : GeometryObject
	{
		public XYZ Coord { get; private set; }
		public Reference Reference { get; internal set; }
		public static Point Create(XYZ coord) => new Point { Coord = coord };
	}

	/// <summary>A curve parameterised on [start, end] of its raw parameter.</summary>
	public abstract class Curve : GeometryObject
	{
		private double start;
		private double end;

		protected Curve(double start, double end, bool isBound)
		{
			this.start = start;
			this.end = end;
			IsBound = isBound;
		}

		public bool IsBound { get; private set; }
		public virtual bool IsCyclic => false;
		public virtual double Period => 0;
		public Reference Reference { get; set; }

		protected abstract XYZ PointAt(double parameter);
		protected abstract XYZ TangentAt(double parameter);
		protected abstract XYZ SecondDerivativeAt(double parameter);
		protected abstract double ParameterOf(XYZ point);
		protected abstract double SpeedOf();
		protected abstract Curve Copy();

		public double Length => IsBound ? Math.Abs(end - start) * SpeedOf() : double.PositiveInfinity;
		public double ApproximateLength => Length;

		public double GetEndParameter(int index)
		{
			if (!IsBound)
				throw new Exceptions.InvalidOperationException("The curve is unbound.");
			return index == 0 ? start : end;
		}

		public XYZ GetEndPoint(int index) => PointAt(GetEndParameter(index));

		public Reference GetEndPointReference(int index) => new Reference(null) { GlobalPoint = GetEndPoint(index) };

		public double ComputeRawParameter(double normalizedParameter) => start + (end - start) * normalizedParameter;

		public double ComputeNormalizedParameter(double rawParameter) => (rawParameter - start) / (end - start);

		public bool IsInside(double parameter) => !IsBound || parameter >= Math.Min(start, end) - XYZ.Tolerance && parameter <= Math.Max(start, end) + XYZ.Tolerance;

		public XYZ Evaluate(double parameter, bool normalized) => PointAt(normalized ? ComputeRawParameter(parameter) : parameter);

		public Transform ComputeDerivatives(double parameter, bool normalized)
		{
			var raw = normalized ? ComputeRawParameter(parameter) : parameter;
			var scale = normalized ? end - start : 1;
			var t = Transform.Identity;
			t.Origin = PointAt(raw);
			t.BasisX = TangentAt(raw).Multiply(scale);
			t.BasisY = SecondDerivativeAt(raw).Multiply(scale * scale);
			t.BasisZ = XYZ.Zero;
			return t;
		}

		private double Clamp(double parameter)
		{
			if (!IsBound)
				return parameter;
			return Math.Max(Math.Min(start, end), Math.Min(Math.Max(start, end), parameter));
		}

		public IntersectionResult Project(XYZ point)
		{
			var p = Clamp(ParameterOf(point));
			if (IsBound)
			{
				var best = p;
				foreach (var candidate in new[] { start, end })
				{
					if (PointAt(candidate).DistanceTo(point) < PointAt(best).DistanceTo(point))
						best = candidate;
				}
				p = best;
			}
			var on = PointAt(p);
			return new IntersectionResult { XYZPoint = on, Parameter = p, Distance = on.DistanceTo(point) };
		}

		public double Distance(XYZ point) => Project(point).Distance;

		public void MakeBound(double startParameter, double endParameter)
		{
			start = startParameter;
			end = endParameter;
			IsBound = true;
		}

		public void MakeUnbound() => IsBound = false;

		public Curve Clone()
		{
			var copy = Copy();
			copy.start = start;
			copy.end = end;
			copy.IsBound = IsBound;
			return copy;
		}

		public abstract Curve CreateTransformed(Transform transform);

		public Curve CreateReversed()
		{
			if (!IsBound)
				throw new Exceptions.InvalidOperationException("The curve is unbound.");
			return Reversed();
		}

		protected abstract Curve Reversed();

		public virtual IList<XYZ> Tessellate()
		{
			var points = new List<XYZ>();
			var count = this is Line ? 1 : 16;
			for (var i = 0; i <= count; i++)
				points.Add(PointAt(start + (end - start) * i / count));
			return points;
		}

		public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out _);

		public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
		{
			resultArray = new IntersectionResultArray();
			if (this is Line a && curve is Line b)
				return LineGeometry.Intersect(a, b, resultArray);
			var mine = Tessellate();
			var theirs = curve.Tessellate();
			for (var i = 0; i + 1 < mine.Count; i++)
			{
				for (var j = 0; j + 1 < theirs.Count; j++)
				{
					var segA = Line.CreateBound(mine[i], mine[i + 1]);
					var segB = Line.CreateBound(theirs[j], theirs[j + 1]);
					var part = new IntersectionResultArray();
					if (LineGeometry.Intersect(segA, segB, part) == SetComparisonResult.Overlap)
					{
						var point = part.get_Item(0).XYZPoint;
						if (!resultArray.Cast<IntersectionResult>().Any(r => r.XYZPoint.IsAlmostEqualTo(point, 1e-6)))
							resultArray.Append(new IntersectionResult { XYZPoint = point, Parameter = Project(point).Parameter });
					}
				}
			}
			return resultArray.IsEmpty ? SetComparisonResult.Disjoint : SetComparisonResult.Overlap;
		}

		public void ComputeClosestPoints(Curve otherCurve, bool withinThisCurveBounds, bool withinOtherCurveBounds, bool returnAllEndPointCombinations, out IList<ClosestPointsPairBetweenTwoCurves> resultList)
		{
			resultList = new List<ClosestPointsPairBetweenTwoCurves>();
			var mine = Tessellate();
			ClosestPointsPairBetweenTwoCurves best = null;
			foreach (var p in mine)
			{
				var other = otherCurve.Project(p);
				var self = Project(other.XYZPoint);
				var distance = self.XYZPoint.DistanceTo(other.XYZPoint);
				if (best == null || distance < best.Distance)
					best = new ClosestPointsPairBetweenTwoCurves
					{
						XYZPointOnFirstCurve = self.XYZPoint,
						XYZPointOnSecondCurve = other.XYZPoint,
						ParameterOnFirstCurve = self.Parameter,
						ParameterOnSecondCurve = other.Parameter,
						Distance = distance
					};
			}
			if (best != null)
				resultList.Add(best);
		}
	}

	internal static class LineGeometry
	{
		internal static SetComparisonResult Intersect(Line a, Line b, IntersectionResultArray results)
		{
			var p = a.Origin;
			var r = a.Direction;
			var q = b.Origin;
			var s = b.Direction;
			var rxs = r.CrossProduct(s);
			var qp = q - p;
			if (rxs.GetLength() < 1e-9)
			{
				// parallel
				if (qp.CrossProduct(r).GetLength() > 1e-9)
					return SetComparisonResult.Disjoint;
				if (!a.IsBound || !b.IsBound)
					return SetComparisonResult.Equal;
				var a0 = 0.0;
				var a1 = a.Length;
				var b0 = (b.GetEndPoint(0) - p).DotProduct(r);
				var b1 = (b.GetEndPoint(1) - p).DotProduct(r);
				var lo = Math.Max(a0, Math.Min(b0, b1));
				var hi = Math.Min(a1, Math.Max(b0, b1));
				if (hi < lo - 1e-9)
					return SetComparisonResult.Disjoint;
				if (Math.Abs(hi - lo) < 1e-9)
				{
					results.Append(new IntersectionResult { XYZPoint = p + r * lo, Parameter = a.GetEndParameter(0) + lo });
					return SetComparisonResult.Overlap;
				}
				return SetComparisonResult.Equal;
			}
			if (Math.Abs(qp.DotProduct(rxs)) > 1e-9 * Math.Max(1, qp.GetLength()))
				return SetComparisonResult.Disjoint;
			var t = qp.CrossProduct(s).DotProduct(rxs) / rxs.DotProduct(rxs);
			var u = qp.CrossProduct(r).DotProduct(rxs) / rxs.DotProduct(rxs);
			var point = p + r * t;
			var ta = a.Project(point);
			var tb = b.Project(point);
			if (ta.Distance > 1e-9 || tb.Distance > 1e-9)
				return SetComparisonResult.Disjoint;
			results.Append(new IntersectionResult { XYZPoint = point, Parameter = ta.Parameter, Distance = 0 });
			return SetComparisonResult.Overlap;
		}
	}

	public class Line : Curve
	{
		private Line(XYZ origin, XYZ direction, double start, double end, bool isBound) : base(start, end, isBound)
		{
			Origin = origin;
			Direction = direction;
		}

		/// <summary>The start point of a bound line.</summary>
		public XYZ Origin { get; }

		public XYZ Direction { get; }

		public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
		{
			var length = endpoint1.DistanceTo(endpoint2);
			if (length < 0.00256)
				throw new ArgumentException("Curve length is too small for Revit's tolerance.");
			return new Line(endpoint1, (endpoint2 - endpoint1).Normalize(), 0, length, true);
		}

		public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, direction.Normalize(), 0, 0, false);

		protected override XYZ PointAt(double parameter) => Origin + Direction * parameter;
		protected override XYZ TangentAt(double parameter) => Direction;
		protected override XYZ SecondDerivativeAt(double parameter) => XYZ.Zero;
		protected override double ParameterOf(XYZ point) => (point - Origin).DotProduct(Direction);
		protected override double SpeedOf() => 1;
		protected override Curve Copy() => new Line(Origin, Direction, 0, 0, false);

		protected override Curve Reversed() => CreateBound(GetEndPoint(1), GetEndPoint(0));

		public override Curve CreateTransformed(Transform transform)
		{
			if (IsBound)
				return CreateBound(transform.OfPoint(GetEndPoint(0)), transform.OfPoint(GetEndPoint(1)));
			return CreateUnbound(transform.OfPoint(Origin), transform.OfVector(Direction));
		}
	}

	public class Arc : Curve
	{
		private Arc(XYZ center, double radius, XYZ xDirection, XYZ yDirection, double start, double end, bool isBound) : base(start, end, isBound)
		{
			Center = center;
			Radius = radius;
			XDirection = xDirection.Normalize();
			YDirection = yDirection.Normalize();
		}

		public XYZ Center { get; }
		public double Radius { get; }
		public XYZ XDirection { get; }
		public XYZ YDirection { get; }
		public XYZ Normal => XDirection.CrossProduct(YDirection);
		public override bool IsCyclic => true;
		public override double Period => 2 * Math.PI;

		public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) =>
			new Arc(center, radius, xAxis, yAxis, startAngle, endAngle, true);

		public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) =>
			new Arc(plane.Origin, radius, plane.XVec, plane.YVec, startAngle, endAngle, true);

		public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
		{
			// circumcentre of the three points
			var a = end0 - pointOnArc;
			var b = end1 - pointOnArc;
			var axb = a.CrossProduct(b);
			if (axb.GetLength() < 1e-9)
				throw new ArgumentException("The points are collinear.");
			var center = pointOnArc + (b.Multiply(a.DotProduct(a)) - a.Multiply(b.DotProduct(b))).CrossProduct(axb).Divide(2 * axb.DotProduct(axb));
			var radius = center.DistanceTo(end0);
			// the turn end0 -> pointOnArc -> end1 gives the arc's sense
			var normal = (pointOnArc - end0).CrossProduct(end1 - pointOnArc).Normalize();
			var x = (end0 - center).Normalize();
			var y = normal.CrossProduct(x);
			var endAngle = x.AngleOnPlaneTo(end1 - center, normal);
			return new Arc(center, radius, x, y, 0, endAngle, true);
		}

		protected override XYZ PointAt(double parameter) =>
			Center + XDirection * (Radius * Math.Cos(parameter)) + YDirection * (Radius * Math.Sin(parameter));

		protected override XYZ TangentAt(double parameter) =>
			XDirection * (-Radius * Math.Sin(parameter)) + YDirection * (Radius * Math.Cos(parameter));

		protected override XYZ SecondDerivativeAt(double parameter) =>
			XDirection * (-Radius * Math.Cos(parameter)) + YDirection * (-Radius * Math.Sin(parameter));

		protected override double ParameterOf(XYZ point)
		{
			var v = point - Center;
			var angle = Math.Atan2(v.DotProduct(YDirection), v.DotProduct(XDirection));
			var start = IsBound ? GetEndParameter(0) : 0;
			while (angle < start - 1e-9)
				angle += 2 * Math.PI;
			return angle;
		}

		protected override double SpeedOf() => Radius;
		protected override Curve Copy() => new Arc(Center, Radius, XDirection, YDirection, 0, 0, false);

		protected override Curve Reversed() =>
			new Arc(Center, Radius, XDirection, YDirection.Negate(), -GetEndParameter(1), -GetEndParameter(0), true);

		public override Curve CreateTransformed(Transform transform) =>
			new Arc(transform.OfPoint(Center), Radius * transform.Scale, transform.OfVector(XDirection), transform.OfVector(YDirection),
				IsBound ? GetEndParameter(0) : 0, IsBound ? GetEndParameter(1) : 2 * Math.PI, IsBound);
	}

	public abstract class Surface : GeometryObject
	{
		public abstract void Project(XYZ point, out UV uv, out double distance);
	}

	public class Plane : Surface
	{
		private Plane(XYZ origin, XYZ xVec, XYZ yVec)
		{
			Origin = origin;
			XVec = xVec.Normalize();
			YVec = yVec.Normalize();
		}

		public XYZ Origin { get; }
		public XYZ XVec { get; }
		public XYZ YVec { get; }
		public XYZ Normal => XVec.CrossProduct(YVec);

		public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
		{
			var n = normal.Normalize();
			var x = Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ.CrossProduct(n) : n.CrossProduct(XYZ.BasisX);
			x = x.Normalize();
			return new Plane(origin, x, n.CrossProduct(x));
		}

		public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(origin, basisX, basisY);

		public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3)
		{
			var x = (point2 - point1).Normalize();
			var n = x.CrossProduct(point3 - point1).Normalize();
			return new Plane(point1, x, n.CrossProduct(x));
		}

		public override void Project(XYZ point, out UV uv, out double distance)
		{
			var v = point - Origin;
			uv = new UV(v.DotProduct(XVec), v.DotProduct(YVec));
			distance = Math.Abs(v.DotProduct(Normal));
		}
	}

	public class BoundingBoxXYZ
	{
		public XYZ Min { get; set; } = XYZ.Zero;
		public XYZ Max { get; set; } = XYZ.Zero;
		public Transform Transform { get; set; } = Transform.Identity;
		public bool Enabled { get; set; } = true;
		public bool IsSet { get; set; } = true;

		public BoundingBoxUV ToUV() => new BoundingBoxUV(Min.X, Min.Y, Max.X, Max.Y);
	}

	public class BoundingBoxUV
	{
		public BoundingBoxUV() : this(0, 0, 0, 0) { }

		public BoundingBoxUV(double minU, double minV, double maxU, double maxV)
		{
			Min = new UV(minU, minV);
			Max = new UV(maxU, maxV);
		}

		public UV Min { get; set; }
		public UV Max { get; set; }
	}

	public class Outline
	{
		public Outline(XYZ minimumPoint, XYZ maximumPoint)
		{
			MinimumPoint = minimumPoint;
			MaximumPoint = maximumPoint;
		}

		public XYZ MinimumPoint { get; set; }
		public XYZ MaximumPoint { get; set; }
		public bool IsEmpty => MinimumPoint.X > MaximumPoint.X || MinimumPoint.Y > MaximumPoint.Y || MinimumPoint.Z > MaximumPoint.Z;

		public void AddPoint(XYZ point)
		{
			MinimumPoint = new XYZ(Math.Min(MinimumPoint.X, point.X), Math.Min(MinimumPoint.Y, point.Y), Math.Min(MinimumPoint.Z, point.Z));
			MaximumPoint = new XYZ(Math.Max(MaximumPoint.X, point.X), Math.Max(MaximumPoint.Y, point.Y), Math.Max(MaximumPoint.Z, point.Z));
		}

		public bool Contains(XYZ point, double tolerance) =>
			point.X >= MinimumPoint.X - tolerance && point.X <= MaximumPoint.X + tolerance
			&& point.Y >= MinimumPoint.Y - tolerance && point.Y <= MaximumPoint.Y + tolerance
			&& point.Z >= MinimumPoint.Z - tolerance && point.Z <= MaximumPoint.Z + tolerance;

		public bool ContainsOtherOutline(Outline outline, double tolerance) => Contains(outline.MinimumPoint, tolerance) && Contains(outline.MaximumPoint, tolerance);

		public bool Intersects(Outline outline, double tolerance) =>
			MinimumPoint.X <= outline.MaximumPoint.X + tolerance && outline.MinimumPoint.X <= MaximumPoint.X + tolerance
			&& MinimumPoint.Y <= outline.MaximumPoint.Y + tolerance && outline.MinimumPoint.Y <= MaximumPoint.Y + tolerance
			&& MinimumPoint.Z <= outline.MaximumPoint.Z + tolerance && outline.MinimumPoint.Z <= MaximumPoint.Z + tolerance;
	}

	public class CurveLoop : IEnumerable<Curve>
	{
		private readonly List<Curve> curves = new List<Curve>();

		public static CurveLoop Create(IList<Curve> curves)
		{
			var loop = new CurveLoop();
			foreach (var curve in curves)
				loop.Append(curve);
			return loop;
		}

		public void Append(Curve curve) => curves.Add(curve);
		public int NumberOfCurves() => curves.Count;
		public bool IsOpen() => curves.Count == 0 || !curves[curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curves[0].GetEndPoint(0));
		public double GetExactLength() => curves.Sum(c => c.Length);
		public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class Edge : GeometryObject
	{
		private readonly Curve curve;

		public Edge(Curve curve)
		{
			this.curve = curve;
		}

		public double ApproximateLength => curve.Length;
		public Curve AsCurve() => curve;
		public XYZ Evaluate(double parameter) => curve.Evaluate(parameter, true);
		public IList<XYZ> Tessellate() => curve.Tessellate();
	}

	public class EdgeArray : IEnumerable
	{
		internal readonly List<Edge> Items = new List<Edge>();
		public int Size => Items.Count;
		public bool IsEmpty => Items.Count == 0;
		public Edge get_Item(int index) => Items[index];
		public IEnumerator GetEnumerator() => Items.GetEnumerator();
	}

	public class EdgeArrayArray : IEnumerable
	{
		internal readonly List<EdgeArray> Items = new List<EdgeArray>();
		public int Size => Items.Count;
		public EdgeArray get_Item(int index) => Items[index];
		public IEnumerator GetEnumerator() => Items.GetEnumerator();
	}

	public abstract class Face : GeometryObject
	{
		public EdgeArrayArray EdgeLoops { get; } = new EdgeArrayArray();
		public Reference Reference { get; set; }
		public double Area { get; protected set; }
		public abstract XYZ ComputeNormal(UV point);
		public abstract XYZ Evaluate(UV params_);
		public abstract IntersectionResult Project(XYZ point);
		internal abstract Face CreateTransformed(Transform transform);
		public abstract Surface GetSurface();

		/// <summary>The point at (u, v) with the first derivatives along u and v and the normal.</summary>
		public Transform ComputeDerivatives(UV point)
		{
			const double step = 1e-6;
			var origin = Evaluate(point);
			var t = Transform.Identity;
			t.Origin = origin;
			t.BasisX = (Evaluate(new UV(point.U + step, point.V)) - origin).Divide(step);
			t.BasisY = (Evaluate(new UV(point.U, point.V + step)) - origin).Divide(step);
			t.BasisZ = ComputeNormal(point);
			return t;
		}

		/// <summary>The bounds of the face's outer boundary in its parameter space.</summary>
		public BoundingBoxUV GetBoundingBox()
		{
			if (EdgeLoops.Size == 0)
				return new BoundingBoxUV();
			var points = EdgeLoops.Items[0].Items.SelectMany(e => e.Tessellate()).Select(p => Project(p).UVPoint).ToList();
			return new BoundingBoxUV(points.Min(p => p.U), points.Min(p => p.V), points.Max(p => p.U), points.Max(p => p.V));
		}

		/// <summary>Whether a point of the face's parameter space lies within its outer boundary.</summary>
		public bool IsInside(UV point)
		{
			if (EdgeLoops.Size == 0)
				return true;
			var polygon = EdgeLoops.Items[0].Items.Select(e => Project(e.AsCurve().GetEndPoint(0)).UVPoint).ToList();
			var inside = false;
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
			{
				if ((polygon[i].V > point.V) != (polygon[j].V > point.V)
					&& point.U < (polygon[j].U - polygon[i].U) * (point.V - polygon[i].V) / (polygon[j].V - polygon[i].V) + polygon[i].U)
					inside = !inside;
			}
			return inside;
		}

		public IList<CurveLoop> GetEdgesAsCurveLoops() =>
			EdgeLoops.Items.Select(loop => CurveLoop.Create(loop.Items.Select(e => e.AsCurve()).ToList())).ToList();

		public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out _);

		public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray results)
		{
			results = new IntersectionResultArray();
			if (!(this is PlanarFace plane) || !(curve is Line line))
				return SetComparisonResult.Disjoint;
			var denominator = line.Direction.DotProduct(plane.FaceNormal);
			if (Math.Abs(denominator) < 1e-9)
				return SetComparisonResult.Disjoint;
			var t = (plane.Origin - line.Origin).DotProduct(plane.FaceNormal) / denominator;
			var point = line.Origin + line.Direction * t;
			if (line.Project(point).Distance > 1e-9 || !plane.Contains(point))
				return SetComparisonResult.Disjoint;
			var projected = plane.Project(point);
			results.Append(new IntersectionResult { XYZPoint = point, UVPoint = projected.UVPoint, Parameter = t });
			return SetComparisonResult.Overlap;
		}
	}

	public class PlanarFace : Face
	{
		public PlanarFace(XYZ origin, XYZ xVector, XYZ yVector, IList<Curve> boundary)
		{
			Origin = origin;
			XVector = xVector.Normalize();
			YVector = yVector.Normalize();
			var loop = new EdgeArray();
			foreach (var curve in boundary)
				loop.Items.Add(new Edge(curve));
			EdgeLoops.Items.Add(loop);
			var points = boundary.Select(c => Project(c.GetEndPoint(0)).UVPoint).ToList();
			var area = 0.0;
			for (var i = 0; i < points.Count; i++)
				area += points[i].CrossProduct(points[(i + 1) % points.Count]);
			Area = Math.Abs(area) / 2;
		}

		public XYZ Origin { get; }
		public XYZ XVector { get; }
		public XYZ YVector { get; }
		public XYZ FaceNormal => XVector.CrossProduct(YVector);
		public override XYZ ComputeNormal(UV point) => FaceNormal;
		public override XYZ Evaluate(UV params_) => Origin + XVector * params_.U + YVector * params_.V;

		public override Surface GetSurface() => Plane.CreateByOriginAndBasis(Origin, XVector, YVector);

		internal override Face CreateTransformed(Transform transform) =>
			new PlanarFace(transform.OfPoint(Origin), transform.OfVector(XVector), transform.OfVector(YVector),
				EdgeLoops.Items[0].Items.Select(e => e.AsCurve().CreateTransformed(transform)).ToList()) { Reference = Reference };

		public override IntersectionResult Project(XYZ point)
		{
			var v = point - Origin;
			var uv = new UV(v.DotProduct(XVector), v.DotProduct(YVector));
			return new IntersectionResult { UVPoint = uv, XYZPoint = Evaluate(uv), Distance = Math.Abs(v.DotProduct(FaceNormal)) };
		}

		internal bool Contains(XYZ point)
		{
			var uv = Project(point).UVPoint;
			var polygon = EdgeLoops.Items[0].Items.Select(e => Project(e.AsCurve().GetEndPoint(0)).UVPoint).ToList();
			var inside = false;
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
			{
				if ((polygon[i].V > uv.V) != (polygon[j].V > uv.V)
					&& uv.U < (polygon[j].U - polygon[i].U) * (uv.V - polygon[i].V) / (polygon[j].V - polygon[i].V) + polygon[i].U)
					inside = !inside;
			}
			return inside || polygon.Count < 3;
		}
	}

	public class FaceArray : IEnumerable
	{
		internal readonly List<Face> Items = new List<Face>();
		public int Size => Items.Count;
		public bool IsEmpty => Items.Count == 0;
		public Face get_Item(int index) => Items[index];
		public IEnumerator GetEnumerator() => Items.GetEnumerator();
	}

	public class Solid : GeometryObject
	{
		public FaceArray Faces { get; } = new FaceArray();
		public EdgeArray Edges { get; } = new EdgeArray();
		public double Volume { get; set; }
		public double SurfaceArea => Faces.Items.Sum(f => f.Area);

		/// <summary>An axis-aligned box between two corners, with its six faces and twelve edges.</summary>
		internal static Solid Box(XYZ min, XYZ max)
		{
			var solid = new Solid();
			var size = max - min;
			solid.Volume = size.X * size.Y * size.Z;
			XYZ Corner(int i) => new XYZ((i & 1) == 0 ? min.X : max.X, (i & 2) == 0 ? min.Y : max.Y, (i & 4) == 0 ? min.Z : max.Z);
			foreach (var (p, q) in new[] { (0, 1), (2, 3), (4, 5), (6, 7), (0, 2), (1, 3), (4, 6), (5, 7), (0, 4), (1, 5), (2, 6), (3, 7) })
				solid.Edges.Items.Add(new Edge(Line.CreateBound(Corner(p), Corner(q))));
			PlanarFace Face(int a, int b, int c, int d)
			{
				var points = new[] { Corner(a), Corner(b), Corner(c), Corner(d) };
				var loop = Enumerable.Range(0, 4).Select(i => (Curve)Line.CreateBound(points[i], points[(i + 1) % 4])).ToList();
				return new PlanarFace(points[0], points[1] - points[0], points[3] - points[0], loop);
			}
			foreach (var face in new[] { Face(0, 2, 3, 1), Face(4, 5, 7, 6), Face(0, 1, 5, 4), Face(2, 6, 7, 3), Face(0, 4, 6, 2), Face(1, 3, 7, 5) })
				solid.Faces.Items.Add(face);
			return solid;
		}

		public XYZ ComputeCentroid()
		{
			var points = Edges.Items.Select(e => e.AsCurve().GetEndPoint(0)).ToList();
			if (points.Count == 0)
				return XYZ.Zero;
			return new XYZ(points.Average(p => p.X), points.Average(p => p.Y), points.Average(p => p.Z));
		}

		public BoundingBoxXYZ GetBoundingBox()
		{
			var points = Edges.Items.SelectMany(e => e.Tessellate()).ToList();
			if (points.Count == 0)
				return new BoundingBoxXYZ();
			return new BoundingBoxXYZ
			{
				Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
				Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
			};
		}
	}

	public static class SolidUtils
	{
		public static Solid CreateTransformed(Solid solid, Transform transform)
		{
			var result = new Solid { Volume = solid.Volume };
			foreach (var face in solid.Faces.Items)
				result.Faces.Items.Add(face.CreateTransformed(transform));
			foreach (var edge in solid.Edges.Items)
				result.Edges.Items.Add(new Edge(edge.AsCurve().CreateTransformed(transform)));
			return result;
		}
	}

	public class SolidOptions
	{
		public SolidOptions(ElementId materialId, ElementId graphicsStyleId)
		{
			MaterialId = materialId;
			GraphicsStyleId = graphicsStyleId;
		}

		public ElementId MaterialId { get; set; }
		public ElementId GraphicsStyleId { get; set; }
	}

	public class VertexPair
	{
		public VertexPair(int vertexIndexInFirstLoop, int vertexIndexInSecondLoop)
		{
			VertexIndexInFirstLoop = vertexIndexInFirstLoop;
			VertexIndexInSecondLoop = vertexIndexInSecondLoop;
		}

		public int VertexIndexInFirstLoop { get; }
		public int VertexIndexInSecondLoop { get; }
	}

	public static class GeometryCreationUtilities
	{
		public static Solid CreateBlendGeometry(CurveLoop firstLoop, CurveLoop secondLoop, ICollection<VertexPair> vertexPairs) =>
			CreateBlendGeometry(firstLoop, secondLoop, vertexPairs, null);

		/// <summary>A solid between two loops: their caps, a side face between each pair of matched edges, and its volume.</summary>
		public static Solid CreateBlendGeometry(CurveLoop firstLoop, CurveLoop secondLoop, ICollection<VertexPair> vertexPairs, SolidOptions solidOptions)
		{
			var a = firstLoop.Select(c => c.GetEndPoint(0)).ToList();
			var second = secondLoop.Select(c => c.GetEndPoint(0)).ToList();
			if (a.Count < 3 || a.Count != second.Count)
				throw new ArgumentException("The loops must have the same number of vertices.");
			var shift = vertexPairs?.FirstOrDefault() is VertexPair pair ? pair.VertexIndexInSecondLoop - pair.VertexIndexInFirstLoop : 0;
			var n = a.Count;
			var b = Enumerable.Range(0, n).Select(i => second[((i + shift) % n + n) % n]).ToList();
			var solid = new Solid();
			foreach (var curve in firstLoop.Concat(secondLoop))
				solid.Edges.Items.Add(new Edge(curve));
			for (var i = 0; i < n; i++)
				solid.Edges.Items.Add(new Edge(Line.CreateBound(a[i], b[i])));
			solid.Faces.Items.Add(Cap(a, firstLoop));
			solid.Faces.Items.Add(Cap(b, secondLoop));
			var volume = 0.0;
			for (var i = 1; i < n - 1; i++)
			{
				volume += a[0].DotProduct(a[i].CrossProduct(a[i + 1]));
				volume += b[0].DotProduct(b[i + 1].CrossProduct(b[i]));
			}
			for (var i = 0; i < n; i++)
			{
				var j = (i + 1) % n;
				volume += a[j].DotProduct(a[i].CrossProduct(b[i]));
				volume += a[j].DotProduct(b[i].CrossProduct(b[j]));
				var x = a[j] - a[i];
				var up = b[i] - a[i];
				var y = up - x.Normalize() * x.Normalize().DotProduct(up);
				solid.Faces.Items.Add(new PlanarFace(a[i], x, y.IsZeroLength() ? b[j] - a[j] : y,
					new List<Curve> { Line.CreateBound(a[i], a[j]), Line.CreateBound(a[j], b[j]), Line.CreateBound(b[j], b[i]), Line.CreateBound(b[i], a[i]) }));
			}
			solid.Volume = Math.Abs(volume) / 6;
			return solid;
		}

		/// <summary>
		/// Sweeps the profile loops along the path: the profiles lie at the attachment point and are carried, turned with
		/// the path's direction, along each step of the tessellated path; each step is a blend, and inner loops take away.
		/// </summary>
		public static Solid CreateSweptGeometry(CurveLoop sweepPath, int pathAttachmentCrvIdx, double pathAttachmentParam, IList<CurveLoop> profileLoops, SolidOptions solidOptions)
		{
			var curves = sweepPath.ToList();
			var attachCurve = curves[pathAttachmentCrvIdx];
			var attach = attachCurve.Evaluate(pathAttachmentParam, false);
			var attachTangent = attachCurve.ComputeDerivatives(pathAttachmentParam, false).BasisX.Normalize();
			var points = new List<XYZ>();
			foreach (var point in curves.SelectMany(c => c.Tessellate()))
				if (points.Count == 0 || !points[points.Count - 1].IsAlmostEqualTo(point))
					points.Add(point);
			var solid = new Solid();
			for (var loopIndex = 0; loopIndex < profileLoops.Count; loopIndex++)
			{
				var profile = profileLoops[loopIndex].Select(c => c.GetEndPoint(0)).ToList();
				CurveLoop Place(int k, int segment)
				{
					var tangent = (points[segment + 1] - points[segment]).Normalize();
					var axis = attachTangent.CrossProduct(tangent);
					var angle = attachTangent.AngleTo(tangent);
					var turn = axis.IsZeroLength() ? (angle > 1 ? Transform.CreateRotation(Perpendicular(attachTangent), angle) : Transform.Identity) : Transform.CreateRotation(axis, angle);
					var placed = profile.Select(p => turn.OfVector(p - attach) + points[k]).ToList();
					return CurveLoop.Create(Enumerable.Range(0, placed.Count).Select(i => (Curve)Line.CreateBound(placed[i], placed[(i + 1) % placed.Count])).ToList());
				}
				for (var k = 0; k < points.Count - 1; k++)
				{
					var step = CreateBlendGeometry(Place(k, k), Place(k + 1, k), null, solidOptions);
					solid.Volume += loopIndex == 0 ? step.Volume : -step.Volume;
					if (loopIndex == 0)
					{
						solid.Faces.Items.AddRange(step.Faces.Items);
						solid.Edges.Items.AddRange(step.Edges.Items);
					}
				}
			}
			return solid;
		}

		private static XYZ Perpendicular(XYZ vector) => (Math.Abs(vector.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(vector).Normalize();

		private static PlanarFace Cap(IList<XYZ> points, CurveLoop loop)
		{
			var x = points[1] - points[0];
			var normal = x.CrossProduct(points[2] - points[0]);
			return new PlanarFace(points[0], x, normal.CrossProduct(x), loop.ToList());
		}
	}

	/// <summary>Boolean operations on solids, each solid taken as the box that bounds it.</summary>
	public static class BooleanOperationsUtils
	{
		public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType booleanType)
		{
			var a = solid0.GetBoundingBox();
			var b = solid1.GetBoundingBox();
			var overlapMin = new XYZ(Math.Max(a.Min.X, b.Min.X), Math.Max(a.Min.Y, b.Min.Y), Math.Max(a.Min.Z, b.Min.Z));
			var overlapMax = new XYZ(Math.Min(a.Max.X, b.Max.X), Math.Min(a.Max.Y, b.Max.Y), Math.Min(a.Max.Z, b.Max.Z));
			var size = overlapMax - overlapMin;
			var overlap = size.X > 0 && size.Y > 0 && size.Z > 0 ? size.X * size.Y * size.Z : 0.0;
			switch (booleanType)
			{
				case BooleanOperationsType.Intersect:
					return overlap > 0 ? Solid.Box(overlapMin, overlapMax) : new Solid();
				case BooleanOperationsType.Union:
				{
					var union = Solid.Box(new XYZ(Math.Min(a.Min.X, b.Min.X), Math.Min(a.Min.Y, b.Min.Y), Math.Min(a.Min.Z, b.Min.Z)),
						new XYZ(Math.Max(a.Max.X, b.Max.X), Math.Max(a.Max.Y, b.Max.Y), Math.Max(a.Max.Z, b.Max.Z)));
					union.Volume = solid0.Volume + solid1.Volume - overlap;
					return union;
				}
				default:
				{
					var difference = Solid.Box(a.Min, a.Max);
					difference.Volume = solid0.Volume - overlap;
					return difference;
				}
			}
		}
	}

	public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
	{
		private readonly List<GeometryObject> objects = new List<GeometryObject>();

		public GeometryElement() { }

		public GeometryElement(IEnumerable<GeometryObject> objects)
		{
			this.objects.AddRange(objects);
		}

		public BoundingBoxXYZ GetBoundingBox() => new BoundingBoxXYZ();

		public GeometryElement GetTransformed(Transform transform) =>
			new GeometryElement(objects.Select(o => o is Curve c ? c.CreateTransformed(transform) : o));

		public IEnumerator<GeometryObject> GetEnumerator() => objects.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class GeometryInstance : GeometryObject
	{
		private readonly GeometryElement symbolGeometry;

		public GeometryInstance(GeometryElement symbolGeometry, Transform transform)
		{
			this.symbolGeometry = symbolGeometry;
			Transform = transform;
		}

		public Transform Transform { get; }
		public GeometryElement SymbolGeometry => symbolGeometry;
		public GeometryElement GetSymbolGeometry() => symbolGeometry;
		public GeometryElement GetInstanceGeometry() => symbolGeometry.GetTransformed(Transform);
		public GeometryElement GetInstanceGeometry(Transform coordinateTransform) => symbolGeometry.GetTransformed(coordinateTransform.Multiply(Transform));
	}

	public enum ViewDetailLevel
	{
		Undefined = 0,
		Coarse = 1,
		Medium = 2,
		Fine = 3
	}

	public class Options
	{
		public bool ComputeReferences { get; set; }
		public bool IncludeNonVisibleObjects { get; set; }
		public ViewDetailLevel DetailLevel { get; set; }
		public View View { get; set; }
	}

	/// <summary>How solids are written to DWG.</summary>
	public enum SolidGeometry
	{
		Polymesh = 0,
		ACIS = 1
	}

	public enum BooleanOperationsType
	{
		Union = 0,
		Difference = 1,
		Intersect = 2
	}
}
