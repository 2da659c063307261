/*
 * Extension helpers for Revit fabrication parts and geometry. They write custom data with type
 * coercion, read length, ancillary and dimension values, wrap curve and face intersection and
 * closest-point queries, and test vector angles against degree tolerances. The angle tests build
 * on each other: IsNearlyParallel and IsParallelOrAntiparallel rest on IsParallelWithinTolerance,
 * AreLinesParallel uses IsParallelOrAntiparallel, and TryGetClosestPoints uses AreLinesParallel to
 * reject parallel lines first. The three lookup properties hand out the dictionaries held in
 * fields of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        #region public methods
        public static bool SetCustomData(this FabricationPart fabricationPart, int parameterId, Object parameterValue, FabricationCustomDataType? parameterType = null)
        {
            // Returns false without writing anything when the part or value is null or the part
            // has no custom data under this id.
            if (fabricationPart == null || parameterValue == null || !fabricationPart.HasCustomData(parameterId))
                return false;

            // When the caller gives no type, it is read from the document's fabrication
            // configuration for this id.
            if (parameterType == null)
            {
                FabricationCustomDataType eType = FabricationConfiguration.GetFabricationConfiguration(fabricationPart.Document).GetPartCustomDataType(parameterId);
                parameterType = eType;
            }

            // This string is written as-is for Text, is the parse source for Integer and Real, and
            // appears in the error message.
            String value = parameterValue.ToString();

            try
            {
                // Any type other than Text, Integer or Real reaches the default branch and throws.
                switch (parameterType ?? 0)
                {
                    case FabricationCustomDataType.Text:
                        {
                            fabricationPart.SetPartCustomDataText(parameterId, value);
                            break;
                        }
                    case FabricationCustomDataType.Integer:
                        {
                            int val;

                            // A boxed int is used directly; anything else goes through parsing, so
                            // "12" becomes 12 while "3.5" fails and throws.
                            if (parameterValue is int)
                            {
                                val = (int)parameterValue;
                            }
                            else if (Int32.TryParse(value, out val) == false)
                            {
                                throw new Exception();
                            }

                            fabricationPart.SetPartCustomDataInteger(parameterId, val);
                            break;
                        }
                    case FabricationCustomDataType.Real:
                        {
                            double val;

                            // A boxed double is used directly; a boxed int 5 is not a double, so
                            // its text "5" is parsed to 5.0.
                            if (parameterValue is double)
                            {
                                val = (double)parameterValue;
                            }
                            else if (Double.TryParse(value, out val) == false)
                            {
                                throw new Exception();
                            }

                            fabricationPart.SetPartCustomDataReal(parameterId, val);
                            break;
                        }
                    default: throw new Exception();
                }
            }
            catch
            {
                // Every failure in the block, including exceptions from the Revit setters, is
                // replaced by this exception naming the method, the type and the value string; the
                // original exception is not attached.
                throw new Exception($"功能:{nameof(SetCustomData)}\n错误:\n数据类型{parameterType} 无法转换到值:{value}");
            }

            return true;
        }

        /// <summary>
        /// Reads the length through the parameter's display string in document units; a missing
        /// parameter, or text TryParse cannot read, leaves dVal at 0, so the method returns 0.
        /// </summary>
        public static double GetPartLength(this FabricationPart fabricationPart)
        {
            Parameter length = fabricationPart.get_Parameter(BuiltInParameter.FABRICATION_PART_LENGTH);
            String sVal = length?.AsValueString();

            double.TryParse(sVal, out double dVal);

            // Rounded to four decimals, e.g. 1234.56789 gives 1234.5679.
            return Math.Round(dVal, 4);
        }

        public static double GetFirstAncillaryValue(this FabricationPart fabricationPart)
        {
            IList<FabricationAncillaryUsage> ancillaryUsages = fabricationPart.GetPartAncillaryUsage();

            // Yields the value of the first usage passing the delegate filter, or 0 when no usage
            // passes.
            return ancillaryUsages.Where(DelegateCache.Instance.IsSupportedAncillaryUsage).Select(DelegateCache.Instance.ReadAncillaryUsageValue).FirstOrDefault();
        }

        public static double GetDimensionValue(this FabricationPart fabricationPart, int eDimensionDefinition)
        {
            // A part with no matching dimension gives 0 instead of an error.
            FabricationDimensionDefinition fabricationDimension = fabricationPart.FindDimensionDefinition(eDimensionDefinition);

            if (fabricationDimension == null)
                return 0d;
            else
                return fabricationPart.GetDimensionValue(fabricationDimension);
        }
        private static FabricationDimensionDefinition FindDimensionDefinition(this FabricationPart fabricationPart, int eDimensionDefinition)
        {
            // The given number is passed to the matcher as its Offset; the first dimension the
            // matcher accepts wins, or null when none does.
            DimensionNameMatcher matcher = new DimensionNameMatcher { Offset = eDimensionDefinition };

            return fabricationPart.GetDimensions().FirstOrDefault(matcher.MatchesDimensionName);
        }

        public static double GetNormalizedLength(this FabricationPart fabricationPart)
        {
            // CenterlineLength is in Revit internal feet and is divided by the shared conversion
            // factor.
            return fabricationPart.CenterlineLength / UnitConstant.LengthConversionFactor;
        }
        public static Dictionary<FabricationAncillaryType, String> FabricationAncillaryTypeLookup
        {
            get { return fabricationAncillaryTypeNames; }
        }
        public static Dictionary<FabricationAncillaryUsageType, String> FabricationAncillaryUsageTypeLookup
        {
            get { return fabricationAncillaryUsageTypeNames; }
        }

        public static Dictionary<FabricationPartCompareType, String> FabricationPartCompareTypeLookup
        {
            get { return fabricationPartCompareTypeNames; }
        }


        /// <summary>
        /// Turns Revit's out-parameter result into a tuple so callers get the comparison result and
        /// intersections together.
        /// </summary>
        public static (SetComparisonResult, IntersectionResult[]) IntersectCurves(this Curve curveCompare, Curve curveReferenced)
        {
            IntersectionResultArray intersection = null;
            SetComparisonResult sRes = curveCompare.Intersect(curveReferenced, out intersection);

            return ToIntersectionTuple(sRes, intersection);

        }
        public static (SetComparisonResult, IntersectionResult[]) IntersectCurves(this Face faceCompare, Curve curveReferenced)
        {
            IntersectionResultArray intersection = null;
            SetComparisonResult sRes = faceCompare.Intersect(curveReferenced, out intersection);

            return ToIntersectionTuple(sRes, intersection);

        }


        public static (SetComparisonResult, IntersectionResult) GetFirstIntersection(this Curve curveCompare, Curve curveReferenced)
        {
            var (r, i) = curveCompare.IntersectCurves(curveReferenced);

            // A null intersection array yields a null first intersection next to the comparison
            // result.
            return (r, i?.FirstOrDefault());

        }
        public static (SetComparisonResult, IntersectionResult) GetFirstIntersection(this Face faceCompare, Curve curveReferenced)
        {
            var (r, i) = faceCompare.IntersectCurves(curveReferenced);

            return (r, i?.FirstOrDefault());

        }

        public static bool TryGetClosestPoints(this Curve curveCompare, Curve curveReferenced, out ClosestPointsPairBetweenTwoCurves closestPoint)
        {
            try
            {
                // Parallel lines within 0.1 degrees, either direction, are rejected before the
                // closest-point query runs.
                if (curveCompare is Line lA && curveReferenced is Line lB && lA.AreLinesParallel(lB))
                {
                    closestPoint = null;
                    return false;
                }

                IList<ClosestPointsPairBetweenTwoCurves> intersectionResults = new List<ClosestPointsPairBetweenTwoCurves>();
                curveCompare.ComputeClosestPoints(curveReferenced, false, false, false, out intersectionResults);

                ClosestPointsPairBetweenTwoCurves result = intersectionResults.FirstOrDefault();
                if (result != null)
                {
                    // The pair is kept only when the parameter on the first curve lies between 0
                    // and the curve length, widened by Zero at each end.
                    if (result.ParameterOnFirstCurve.IsBetween(-UnitConstant.Zero, curveCompare.Length + UnitConstant.Zero))
                    {
                        closestPoint = result;
                        return true;
                    }
                }
            }
            catch
            { }

            closestPoint = null;
            return false;
        }

        public static bool TryProjectOntoPlane(this XYZ pointSource, XYZ safePoint, XYZ pointTarget, out XYZ intersection)
        {
            // Rejects input where pointSource runs along the safePoint-to-pointTarget direction or
            // the two points coincide, since the three plane points would then be collinear.
            if (pointSource.IsParallelOrAntiparallel(pointTarget - safePoint, UnitConstant.OneMillimeter)
                || IsAlmostEqualTo(safePoint, pointTarget))
            {
                intersection = null;
                return false;
            }
            // The third point is safePoint shifted by pointSource, and the out value is the
            // plane's normal vector, not a point on the plane.
            Plane plane = Plane.CreateByThreePoints(safePoint, pointTarget, pointSource + safePoint);
            intersection = plane.Normal;

            return true;
        }

        public static bool IsPerpendicular(this XYZ vectorSource, XYZ vectorTarget)
        {
            // Zero vectors cannot be normalized, so they are never perpendicular.
            if (IsAlmostEqualTo(vectorSource, XYZ.Zero) || IsAlmostEqualTo(vectorTarget, XYZ.Zero))
            {
                return false;
            }
            // The dot product of unit vectors is the cosine of their angle, which is near 0 only
            // near 90 degrees.
            return vectorSource.Normalize().DotProduct(vectorTarget.Normalize()).AlmostEquals(0d, UnitConstant.Zero);
        }

        public static bool IsParallelWithinTolerance(this XYZ vectorSource, XYZ vectorTarget, double rangeDegrees = 0.1)
        {
            XYZ normalizedSource = vectorSource.Normalize();
            XYZ normalizedTarget = vectorTarget.Normalize();
            // AngleTo gives 0 to pi; an angle of exactly pi returns false, so opposite vectors
            // never count here.
            double radians = normalizedSource.AngleTo(normalizedTarget);
            if (radians < Math.PI)
            {
                // E.g. 0.05 degrees against the default 0.1 returns true.
                return Math.Abs(radians) * 180 / Math.PI < rangeDegrees;
            }
            return false;
        }
        public static bool IsNearlyPerpendicular(this XYZ vectorSource, XYZ vectorTarget, double rangeDegrees = 89.9)
        {
            // With the default 89.9, true only when the angle lies between 89.9 and 90.1 degrees.
            return !vectorSource.IsParallelOrAntiparallel(vectorTarget, rangeDegrees);
        }
        public static bool IsNearlyParallel(this XYZ vectorSource, XYZ vectorTarget, double rangeDegrees = 15)
        {
            return vectorSource.IsParallelWithinTolerance(vectorTarget, rangeDegrees);
        }
        public static bool IsParallelOrAntiparallel(this XYZ vectorSource, XYZ vectorTarget, double rangeDegrees = 0.5)
        {
            if (!vectorSource.IsParallelWithinTolerance(vectorTarget, rangeDegrees))
            {
                // Testing the negated target makes 179.8 degrees count as 0.2 degrees.
                return vectorSource.IsParallelWithinTolerance(vectorTarget.Negate(), rangeDegrees);
            }
            return true;
        }

        public static bool IsAngleWithinRange(this XYZ vectorSource, XYZ vectorTarget, double rangeDegrees = 0.5)
        {
            double degrees = RadiansToDegrees(vectorSource.AngleTo(vectorTarget));
            // Accepts angles within the tolerance of either 0 or 180 degrees.
            if (!degrees.AlmostEquals(0d, rangeDegrees))
            {
                return degrees.AlmostEquals(180d, rangeDegrees);
            }
            return true;
        }
        public static bool AreLinesParallel(this Line line, Line lines, double rangeDegrees = 0.1)
        {
            // Only directions are compared, so offset parallel lines and collinear lines both
            // return true.
            return line.Direction.IsParallelOrAntiparallel(lines.Direction, rangeDegrees);
        }
        #endregion

    }
}
