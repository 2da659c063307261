/*
 * Geometry helpers for conduit elbow fittings in a Revit model. They solve the legs of a right
 * triangle for a bend of known length, and compute tangent terms from a small table of exact
 * preset values. Several solver classes hold their inputs as public fields; each method derives
 * one length, bound or yes/no test from them, so callers fill the fields before calling. Some
 * methods change Position and then rerun RefreshSolution, so results read afterwards reflect the
 * shifted position. Family instances are matched by name prefix, and derived values are written
 * back through ConnectorFilters.SetParameter.
 */
#region Union

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Electrical.Revit.SystemFamilies;

#endregion

namespace alleBex
{
    internal static partial class ConduitElbowMath
    {
        /// <summary>
        /// Compile-time constant equal to 1/48 (about 0.020833); because it is const, code
        /// referencing it bakes the value in when built.
        /// </summary>
        internal const double ElbowScale = 1.0 / 48.0;
        /// <summary>
        /// Backing field for the AllowCustomAngleToChangeHeight property; as a static nullable it
        /// starts as null and has three states.
        /// </summary>
        private static bool? allowCustomAngleToChangeHeight;
        /// <summary>
        /// Compile-time string prefix; any change here alters which family names match wherever it
        /// is compared.
        /// </summary>
        internal const string FactoryElbowFamilyPrefix = "eE_CN_Factory_Elbow_v";
        /// <summary>
        /// Keyed by ElbowPreset; readonly fixes only the dictionary reference, so the dictionary
        /// and its double arrays stay mutable and the field itself can only be assigned in an
        /// initializer or static constructor.
        /// </summary>
        private static readonly Dictionary<ElbowPreset, double[]> conduitFactoryElbowLookup;

        /// <summary>
        /// Takes the instance's family name, keeps its trailing text and parses that as an integer.
        /// When parsing fails it returns a fixed value from StateCodes instead of throwing, so a
        /// caller cannot tell that value apart from the same number parsed from a name.
        /// </summary>
        internal static int ReadElbowIndex(FamilyInstance familyInstance)
        {
            // Starts at 0 and is passed by ref so the parser writes the parsed number into it.
            int index = default;
            if (!IntParser.TryParse(TextUtilities.GetTrailingText(ConnectorFilters.GetFamilyName(familyInstance)), ref index))
            {
                return StateCodes.GetInt32(54676);
            }
            return index;
        }

        /// <summary>
        /// Solves the right triangle whose hypotenuse is the bend length, from the known rise
        /// (fromRun false) or the known run. The missing leg is sqrt(length² − known²) and the
        /// angle is atan(rise/run), or a StateCodes constant minus that when isComplement is set.
        /// Example: length 5, rise 3, fromRun false gives run sqrt(25 − 9) = 4 and angle atan(0.75)
        /// ≈ 0.6435 rad.
        /// </summary>
        private static void ComputeBendLegs(bool fromRun, double length, double rise, double run, bool isEnabled, bool hasBend, bool isComplement, out double resultRise, out double resultRun, out double resultAngle)
        {
            // With bending disabled or no bend, the whole length becomes the rise and the angle
            // and run take fixed values.
            if (!isEnabled || !hasBend)
            {
                resultAngle = StateCodes.GetDouble(55148);
                resultRise = length;
                resultRun = StateCodes.GetDouble(55156);
                return;
            }

            if (!fromRun)
            {
                // Strictly less than, so the square root gets a positive argument and resultRun is
                // never zero in this branch; a rise equal to or above the length drops to the
                // fallback below.
                if (rise < length)
                {
                    resultRun = Math.Sqrt(length * length - rise * rise);
                    resultRise = rise;
                    // The same triangle serves both cases; only the angle changes between
                    // atan(rise/run) and its offset form.
                    resultAngle = isComplement ? StateCodes.GetDouble(55164) - Math.Atan(rise / resultRun) : Math.Atan(rise / resultRun);
                    return;
                }
                // Rise at or beyond the length: the rise is taken as the full length and angle and
                // run become fixed values.
                resultAngle = StateCodes.GetDouble(55172);
                resultRise = length;
                resultRun = StateCodes.GetDouble(55180);
                return;
            }

            // A run longer than the length is taken as the whole length, so the rise is zero and the
            // square root never gets a negative argument. A zero run makes resultRise / run infinite,
            // so Math.Atan returns π/2.
            if (run > length)
            {
                // Changes only the local copy of run; the caller's value is untouched.
                run = length;
            }
            // Example: length 5 and run 4 give rise sqrt(25 − 16) = 3 and angle atan(3/4) ≈ 0.6435
            // rad, the same triangle as the rise-given example above.
            resultRise = Math.Sqrt(length * length - run * run);
            resultAngle = isComplement ? StateCodes.GetDouble(55188) - Math.Atan(resultRise / run) : Math.Atan(resultRise / run);
            resultRun = run;
        }

        /// <summary>
        /// Returns a tangent-based term scaled by factor. Disabled gives a fixed value; skipLookup
        /// gives tan(angle / constant) × factor directly. Otherwise the angle in degrees is rounded
        /// and looked up in a six-entry table of exact decimal keys, and the matched double is used
        /// instead of computing tan. The table is rebuilt on every call.
        /// </summary>
        private static double ComputeTangentTerm(bool isEnabled, double angle, double factor, bool skipLookup = false)
        {
            if (!isEnabled)
            {
                return StateCodes.GetDouble(55196);
            }

            if (skipLookup)
            {
                return Math.Tan(angle / StateCodes.GetDouble(55204)) * factor;
            }

            // Converting to degrees and rounding to a StateCodes digit count lets small
            // floating-point noise in the radian angle still match a table key exactly.
            var key = AngleRounder.Round(ConnectorFilters.ToDegrees(angle), StateCodes.GetInt32(55212));
            (decimal, double)[] values = TupleArrayFactory.CreateArray(StateCodes.GetInt32(55216));
            // Each key uses the decimal(lo, mid, hi, isNegative, scale) constructor, so it is an
            // exact decimal and can be compared for equality with the rounded angle.
            values[StateCodes.GetInt32(55220)] =
                (new decimal(StateCodes.GetInt32(55224), StateCodes.GetInt32(55228),
                    StateCodes.GetInt32(55232), StateCodes.GetInt32(55236) != 0, (byte)StateCodes.GetInt32(55240)),
                    StateCodes.GetDouble(55244));
            values[StateCodes.GetInt32(55252)] =
                (new decimal(StateCodes.GetInt32(55256), StateCodes.GetInt32(55260),
                    StateCodes.GetInt32(55264), StateCodes.GetInt32(55268) != 0, (byte)StateCodes.GetInt32(55272)),
                    StateCodes.GetDouble(55276));
            values[StateCodes.GetInt32(55284)] =
                (new decimal(StateCodes.GetInt32(55288), StateCodes.GetInt32(55292),
                    StateCodes.GetInt32(55296), StateCodes.GetInt32(55300) != 0, (byte)StateCodes.GetInt32(55304)),
                    StateCodes.GetDouble(55308));
            values[StateCodes.GetInt32(55316)] =
                (new decimal(StateCodes.GetInt32(55320), StateCodes.GetInt32(55324),
                    StateCodes.GetInt32(55328), StateCodes.GetInt32(55332) != 0, (byte)StateCodes.GetInt32(55336)),
                    StateCodes.GetDouble(55340));
            values[StateCodes.GetInt32(55348)] =
                (new decimal(StateCodes.GetInt32(55352), StateCodes.GetInt32(55356),
                    StateCodes.GetInt32(55360), StateCodes.GetInt32(55364) != 0, (byte)StateCodes.GetInt32(55368)),
                    StateCodes.GetDouble(55372));
            values[StateCodes.GetInt32(55380)] =
                (new decimal(StateCodes.GetInt32(55384), StateCodes.GetInt32(55388),
                    StateCodes.GetInt32(55392), StateCodes.GetInt32(55396) != 0, (byte)StateCodes.GetInt32(55400)),
                    StateCodes.GetDouble(55404));

            // Exact decimal equality selects the matching entry, and FirstOrDefault takes the
            // first match if keys repeat. DefaultIfEmpty supplies a tan-based value when nothing
            // matches, and factor multiplies the result in both cases.
            return values.Where(entry => DecimalComparer.AreEqual(SharedInstanceHolder039.ToDecimal(key), entry.Item1))
                .Select(entry => entry.Item2).DefaultIfEmpty(Math.Tan(angle / StateCodes.GetDouble(55412)))
                .FirstOrDefault() * factor;
        }

        /// <summary>
        /// Gets the elements connected to the given instance and keeps the FamilyInstances whose
        /// type name, resolved from their symbol, starts with a resource prefix. It then writes the
        /// same string value into one named parameter on each of them.
        /// </summary>
        internal static void ApplyParameterToInstances(FamilyInstance familyInstance, string parameterValue)
        {
            // OfType and Where are lazy, so the type-name filter runs only as ForEach enumerates
            // the sequence.
            var connectedElbows = ConnectorFilters
                .GetConnectedElements(familyInstance, StateCodes.GetInt32(55420) != 0,
                    StateCodes.GetInt32(55424) != 0).OfType<FamilyInstance>().Where(instance =>
                    TextPrefixMatcher.StartsWith(FamilyTypeNameResolver.Resolve(SymbolGetter.Get(instance)), ResourceStrings.Get(413026)));
            SequenceHelpers.ForEach(connectedElbows, instance =>
                    ConnectorFilters.SetParameter(instance, ResourceStrings.Get(258648),
                        parameterValue,
                        StateCodes.GetInt32(130848) != 0, (ParameterScope)StateCodes.GetInt32(130852)));
        }

        /// <summary>
        /// Plain wrapper over the static field, with no caching or validation of its own.
        /// </summary>
        private static bool? AllowCustomAngleToChangeHeight
        {
            get => allowCustomAngleToChangeHeight;
            set => allowCustomAngleToChangeHeight = value;
        }

        /// <summary>
        /// Reads a nullable setting. When it has no value, a reset callback is registered first,
        /// then the user is asked a question and the answer is stored. Registering before asking
        /// means a later notification under that key sets the stored value back to null, so the
        /// question is asked again on the next call. The holder is read once more afterwards, and
        /// GetValueOrDefault turns a value that is still missing into false.
        /// </summary>
        private static bool ShouldAllowCustomAngleToChangeHeight()
        {
            var currentValue = InstanceHolder0713.Get();
            if (!NullableFlagInspector.HasValue(ref currentValue))
            {
                var notifier = ChangeNotifierProvider.Get();
                // Here the read value has no value, and boxing an empty nullable yields a null
                // reference, so the format receives null for that argument.
                var resetKey = BindingExpressionBuilder.Format(ResourceStrings.Get(259186), (object)InstanceHolder0713.Get());
                notifier.Register(resetKey, () =>
                {
                    // The callback stores null, returning the setting to its unasked state.
                    bool? resetValue = default;
                    NullableBoolResetter.Reset(ref resetValue);
                    CustomAngleSetting.Set(resetValue);
                });
                // The command's display name is used twice, as dialog title and inside the prompt
                // text, each time from a new ConduitCommandInfo.
                CustomAngleSetting.Set(new bool?(RevitCommands.ShowQuestion(null, new ConduitCommandInfo().DisplayName,
                    BindingExpressionBuilder.Format(CustomAnglePrompt.Get(), new ConduitCommandInfo().DisplayName), Fluorite.Get(), null, null,
                    StateCodes.GetInt32(55428) != 0, (RevitCommands.MessageKind)StateCodes.GetInt32(55432))));
            }
            currentValue = InstanceHolder0713.Get();
            return NullableFlagReader.GetValueOrDefault(ref currentValue);
        }

        /// <summary>
        /// Read-only access to the static lookup; no setter exists, so entries are changed only
        /// through the dictionary itself.
        /// </summary>
        private static Dictionary<ElbowPreset, double[]> ConduitFactoryElbowLookup
        {
            get => conduitFactoryElbowLookup;
        }

        /// <summary>
        /// The flag is set on a fresh context before Initialize so initialization sees it. The
        /// value read after Initialize is the baseline, and only a change made while building the
        /// solution is written to the instance parameter, whose boolean result is not used. The
        /// method returns whatever applying the solution returns.
        /// </summary>
        private static bool ApplyRunSolution(FamilyInstance familyInstance, BendFamilyConfigurationLookupItem lookupItem, bool isFlagged, DoubleTransform transform)
        {
            var context = new ConduitRunContext();
            RunContextFlagSetter.Set(context, isFlagged);
            context.Initialize(familyInstance);
            // Snapshot taken after Initialize, so a change made by Initialize alone is not written
            // back.
            var wasFlagged = RunContextFlagReader.Get(context);
            var solution = BuildRunSolution(context, lookupItem, transform);
            if (wasFlagged != RunContextFlagReader.Get(context))
            {
                ConnectorFilters.SetParameter(familyInstance, ResourceStrings.Get(256558), (object)RunContextFlagReader.Get(context),
                    StateCodes.GetInt32(56720) != 0, (ParameterScope)StateCodes.GetInt32(56724));
            }
            return solution.Apply(familyInstance);
        }

        /// <summary>
        /// Same pattern as ApplyRunSolution, but the state comes from an ElbowRunInfo initialised
        /// from the instance and elbow index, and no flag is written back.
        /// </summary>
        private static bool ApplyAngleSolution(FamilyInstance familyInstance, BendFamilyConfigurationLookupItem lookupItem, int elbowIndex, DoubleTransform transform)
        {
            var runInfo = new ElbowRunInfo();
            runInfo.Initialize(familyInstance, elbowIndex);
            return BuildAngleSolution(runInfo, lookupItem, transform).Apply(familyInstance);
        }

        /// <summary>
        /// Twenty-five consecutive values, Step0 through Step24, used as keys of the factory elbow
        /// lookup.
        /// </summary>
        private enum ElbowPreset
        {
            Step0 = 0, Step1 = 1, Step2 = 2, Step3 = 3,
            Step4 = 4, Step5 = 5, Step6 = 6, Step7 = 7,
            Step8 = 8, Step9 = 9, Step10 = 10, Step11 = 11,
            Step12 = 12, Step13 = 13, Step14 = 14, Step15 = 15,
            Step16 = 16, Step17 = 17, Step18 = 18, Step19 = 19,
            Step20 = 20, Step21 = 21, Step22 = 22, Step23 = 23,
            Step24 = 24,
        }

        /// <summary>
        /// Double-to-double mapping passed into BuildRunSolution and BuildAngleSolution.
        /// </summary>
        private delegate double DoubleTransform(double input);

        # region Data classes

        /// <summary>
        /// Holds a length and tolerance so IsWithinTolerance can be passed as a predicate; the
        /// comparison is NumberHelpers.AreClose on Length and the value.
        /// </summary>
        private sealed class ToleranceClosure
        {
            public double Length;

            public double Tolerance;

            internal bool IsWithinTolerance(double value) =>
                NumberHelpers.AreClose(Length, value, Tolerance);
        }

        /// <summary>
        /// Field bag for one bend calculation. None of its methods write fields, so results depend
        /// only on what the caller filled in, and each method can be called in any order and
        /// repeatedly.
        /// </summary>
        private sealed class BendState
        {
            public bool IsCustomAngle;

            public double CustomAngleOffset;

            public BendFamilyConfigurationLookupItem LookupItem;

            public double Slope;

            public BendOffsets Point;

            public double Spacing;

            public double Margin;

            public double TotalLength;

            public double BaseLength;

            public double Clearance;

            public double Radius;

            public double Angle;

            public double Adjustment;

            public double Distance;

            public double Height;

            public double Width;

            public double Position;

            public bool IsFirstSegment;

            public bool HasSecondBend;

            public double FallbackLength;

            public double ReferenceLength;

            public double Gap;

            public double Ratio;

            public double CurrentPosition;

            public bool IsReversed;

            public double Extension;

            public BendOffsets Point2;

            public bool IsFlipped;

            public bool IsStraight;

            public double Start;

            public double End;

            public bool IsUpper;

            public bool IsLower;

            public double Scale;

            /// <summary>
            /// Custom angles use a constant plus CustomAngleOffset. Otherwise the lookup offset is
            /// reduced by (angle × Slope + Point.Rise) scaled by a constant, minus Spacing, plus a
            /// constant. Margin is then subtracted and the result combined with a constant through
            /// PrimarySelector.Select.
            /// </summary>
            internal double ComputeOffsetLength(double angle)
            {
                var offset = IsCustomAngle
                    ? StateCodes.GetDouble(129984) + CustomAngleOffset
                    : LookupOffsetReader.Get(LookupItem) - (angle * Slope + Point.Rise) /
                    StateCodes.GetDouble(129968) - Spacing + StateCodes.GetDouble(129976);
                return PrimarySelector.Select(StateCodes.GetDouble(129992), offset - Margin);
            }

            /// <summary>
            /// Slope multiplied by the tangent of a constant fraction of the angle.
            /// </summary>
            internal double ComputeSlopeLength(double angle) =>
                Slope * Math.Tan(angle / StateCodes.GetDouble(130000));

            /// <summary>
            /// What is left of TotalLength after ComputeTotal on BaseLength, with the slope length
            /// plus Clearance as the extra part.
            /// </summary>
            internal double ComputeRemainder(double angle) =>
                TotalLength - ComputeTotal(BaseLength, ComputeSlopeLength(angle) + Clearance,
                    StateCodes.GetDouble(130008), angle);

            /// <summary>
            /// Sums start, Point.Rise, scaled Spacing, extra, angle × Slope and Margin, then adds
            /// tail, reduced by a constant when the angle is custom.
            /// </summary>
            internal double ComputeTotal(double start, double extra, double tail, double angle)
            {
                var total = start + Point.Rise + Spacing * StateCodes.GetDouble(130016) +
                            extra + angle * Slope + Margin;
                return total + (IsCustomAngle ? tail - StateCodes.GetDouble(130024) : tail);
            }

            /// <summary>
            /// Strips Slope and Radius from a length; ComputeStartAdjust adds both back after
            /// clamping.
            /// </summary>
            internal double SubtractBaseAndRadius(double value) => value - Slope - Radius;

            internal double SubtractSegments(double length, double angle) =>
                length - ComputeSlopeLength(angle) - Margin - Slope;

            /// <summary>
            /// Applies SubtractSegments at the stored Angle field rather than taking an angle
            /// argument.
            /// </summary>
            internal double SubtractMargin(double length) => SubtractSegments(length, Angle);

            /// <summary>
            /// Adds Adjustment, Margin and Slope to the value.
            /// </summary>
            internal double AddMargins(double value) =>
                value + Adjustment + Margin + Slope;

            /// <summary>
            /// Two-stage feasibility test at the given angle. A triangle is built from Distance and
            /// a constant minus the angle, and one of its legs, less the segment lengths, must
            /// reach the offset length; otherwise the result is a fixed StateCodes value. When it
            /// does reach, the answer depends on Distance / cos(angle) against the scaled slope
            /// length and Slope.
            /// </summary>
            internal bool IsWithinSpan(double angle)
            {
                var offsetLength = ComputeOffsetLength(angle);
                var triangle = GeometryMath.Triangle.FromLeg(
                    Distance,
                    StateCodes.GetDouble(130044) - angle);
                if (SubtractSegments(TriangleLegReader.Read(ref triangle), angle) >= offsetLength)
                {
                    // The comparison is mapped to 0 when enough length remains and 1 otherwise;
                    // the test is true only when that number equals the StateCodes value.
                    return (Distance / Math.Cos(angle) - ComputeSlopeLength(angle) *
                            StateCodes.GetDouble(130052) >= Slope ? 0 : 1) == StateCodes.GetInt32(130060);
                }

                return StateCodes.GetInt32(130064) != 0;
            }

            /// <summary>
            /// usedLength counts the larger-or-selected of Height and Width after Slope and Radius
            /// are removed, plus Position and Angle terms. Interior segments with no second bend
            /// return FallbackLength, first segments return the full remainder, and the rest pass
            /// ReferenceLength − Gap − Spacing through NumberHelpers.Clamp with Ratio and the
            /// remainder.
            /// </summary>
            internal double ComputeRemainingLength()
            {
                var usedLength = ComputeTotal(SubtractBaseAndRadius(PrimarySelector.Select(Height, Width)), StateCodes.GetDouble(130068), Position, Angle);
                var remaining = TotalLength - usedLength;
                if (!IsFirstSegment && !HasSecondBend)
                {
                    return FallbackLength;
                }

                return IsFirstSegment
                    ? remaining
                    : NumberHelpers.Clamp(ReferenceLength - Gap - Spacing, Ratio, remaining);
            }

            /// <summary>
            /// Starts from what TotalLength leaves after FallbackLength and Position. For custom
            /// angles that value is replaced by half-span-style geometry built from
            /// CurrentPosition, picking the inner or outer offset by IsFlipped. Straight bends skip
            /// clamping and use BaseLength. Adding Radius and Slope at the end undoes
            /// SubtractBaseAndRadius, so a straight bend returns BaseLength + Radius + Slope.
            /// </summary>
            internal double ComputeStartAdjust()
            {
                var available = TotalLength - ComputeTotal(StateCodes.GetDouble(130076), FallbackLength, Position,
                    Angle);
                if (IsCustomAngle)
                {
                    var center = (CurrentPosition + Margin -
                                  StateCodes.GetDouble(130084)) / StateCodes.GetDouble(130092) +
                                 Radius;
                    var inner = center - Slope - Radius;
                    // When IsReversed, outer becomes center − Slope − Radius, which equals inner,
                    // so IsFlipped changes nothing. When not reversed, the Point2.Run terms cancel
                    // and outer is center − Radius − Extension.
                    var outer = (IsReversed ? center : center - Radius - Extension +
                                                       Point2.Run) -
                                (IsReversed
                                    ? Slope + Radius
                                    : Point2.Run);
                    var offset = IsFlipped ? outer : inner;
                    available = TotalLength / StateCodes.GetDouble(130100) - offset -
                                Point.Rise;
                }

                var length = IsStraight ? BaseLength
                    : NumberHelpers.Clamp(SubtractBaseAndRadius(Start), End, available);
                return length + Radius + Slope;
            }

            /// <summary>
            /// Returns a fixed value when IsFlipped equals IsUpper. Otherwise one of two StateCodes
            /// integers, chosen by whether exactly one of IsUpper and IsLower is set, is promoted
            /// to double and multiplied by Scale.
            /// </summary>
            internal double GetDirectionScale()
            {
                return !(IsFlipped ^ IsUpper)
                    ? StateCodes.GetDouble(130108)
                    : (IsUpper ^ IsLower ? StateCodes.GetInt32(130120) : StateCodes.GetInt32(130116))
                     * Scale;
            }
        }

        /// <summary>
        /// State for run solutions. RefreshSolution rebuilds CurrentPosition, Solution and Result
        /// from Position, Adjustment and Angle, and ComputeAdjustedAngle can move Position and call
        /// it. Values read from Solution or Result are therefore only current after the last
        /// Position change has been refreshed.
        /// </summary>
        private sealed class BendSolver
        {
            public double Slope;

            public ConduitRunContext Context;

            public double CustomAngleOffset;

            public BendFamilyConfigurationLookupItem LookupItem;

            public double MaxAngle;

            public double Adjustment;

            public double Angle;

            public double CurrentPosition;

            public double Position;

            public GeometryMath.Triangle Solution;

            public double Result;

            public double TotalLength;

            public double Limit;

            public double Maximum;

            public double Lower;

            public double Upper;

            public double Base;

            public double Tail;

            public BendOffsets Point2;

            /// <summary>
            /// Slope times the tangent of a constant fraction of the angle, plus the context's
            /// offset.
            /// </summary>
            internal double ComputeSlope(double angle)
            {
                return Slope * Math.Tan(angle / StateCodes.GetDouble(130124)) +
                       ContextOffsetReader.Get(Context);
            }

            internal double ComputeOffsetFromPosition(double currentPosition, double angle)
            {
                return currentPosition - ComputeSlope(angle) * StateCodes.GetDouble(130132);
            }

            /// <summary>
            /// Under the Mullion context flag the height is a constant plus CustomAngleOffset plus
            /// a constant. Catalog items divide the lookup length at the angle by cos(angle) to get
            /// a developed length and convert it through ComputeOffsetFromPosition. Other items
            /// take their lookup value less angle × Slope. The result is combined with a constant
            /// through PrimarySelector.Select.
            /// </summary>
            internal double ComputeHeightAt(double angle)
            {
                if (Mullion.Get(Context))
                {
                    return StateCodes.GetDouble(130140) + CustomAngleOffset + StateCodes.GetDouble(130148);
                }

                double developedLength, height;
                if (CatalogHolder.Get(LookupItem))
                {
                    developedLength = LookupItem.GetLengthAtAngle(angle) / Math.Cos(angle);
                    height = ComputeOffsetFromPosition(developedLength, angle);
                }
                else
                {
                    height = InstanceHolder0373.Get(LookupItem) - angle * Slope;
                }

                return PrimarySelector.Select(StateCodes.GetDouble(130156), height);
            }

            /// <summary>
            /// For catalog items, MaxAngle is compared directly with the lookup length at the
            /// angle. Otherwise the leg of a triangle built on MaxAngle, less the scaled slope,
            /// must reach ComputeHeightAt for that angle.
            /// </summary>
            internal bool IsWithinLimit(double angle)
            {
                if (CatalogHolder.Get(LookupItem))
                {
                    var lookupLength = LookupItem.GetLengthAtAngle(angle);
                    // Written as !(a > b), so a NaN on either side also enters the AreClose
                    // branch, unlike a <= b.
                    if (!(MaxAngle > lookupLength))
                    {
                        return NumberHelpers.AreClose(MaxAngle, lookupLength, StateCodes.GetDouble(130164));
                    }

                    return StateCodes.GetInt32(130172) != 0;
                }

                var height = ComputeHeightAt(angle);
                var triangle = GeometryMath.Triangle.FromLeg(MaxAngle,
                    StateCodes.GetDouble(130176) - angle);
                var slope = ComputeSlope(angle);
                return (TriangleLegReader.Read(ref triangle) - StateCodes.GetDouble(130184) * slope >= height ? 0 : 1) == StateCodes.GetInt32(130192);
            }

            /// <summary>
            /// Position plus a constant multiple of Adjustment; RefreshSolution uses it to get
            /// CurrentPosition.
            /// </summary>
            internal double AdvancePosition(double position)
            {
                return position + StateCodes.GetDouble(130196) * Adjustment;
            }

            /// <summary>
            /// Offset at the stored Angle, combined with a constant through PrimarySelector.Select.
            /// </summary>
            internal double ComputeClamped(double currentPosition) =>
                PrimarySelector.Select(ComputeOffsetFromPosition(currentPosition, Angle), StateCodes.GetDouble(130204));

            /// <summary>
            /// CurrentPosition must be set first because the triangle is built from it as
            /// hypotenuse, with a constant minus Angle as its angle. Result takes that triangle's
            /// rise. Rerun after changing Position, Adjustment or Angle.
            /// </summary>
            internal void RefreshSolution()
            {
                CurrentPosition = AdvancePosition(Position);
                Solution =
                    GeometryMath.Triangle.FromHypotenuse(CurrentPosition,
                        StateCodes.GetDouble(130212) - Angle);
                Result = TriangleRiseReader.Read(ref Solution);
            }

            /// <summary>
            /// Lead is the scaled context offset plus start. The position part is reduced by a
            /// constant under Mullion, and extra and scaled offsets.Rise are added.
            /// </summary>
            internal double ComputeSegment(double start, double position, double extra, BendOffsets offsets)
            {
                var lead = ContextOffsetReader.Get(Context) * StateCodes.GetDouble(130220) + start;
                var span = Mullion.Get(Context) ? position - StateCodes.GetDouble(130228) : position;
                return lead + span + extra + offsets.Rise * StateCodes.GetDouble(130236);
            }

            /// <summary>
            /// The BendOffsets are built from the angle, Slope and the context width divided by a
            /// constant. The result is what TotalLength leaves after a segment starting at Limit
            /// with Maximum as extra.
            /// </summary>
            internal double ComputeBendResult(double angle)
            {
                var offsets = new BendOffsets(angle, Slope, ContextWidthReader.Get(Context) /
                                                            StateCodes.GetDouble(130244));
                return TotalLength - ComputeSegment(Limit, StateCodes.GetDouble(130252), Maximum,
                    offsets);
            }

            /// <summary>
            /// Returns a constant when the context has no bend. Otherwise bound starts as
            /// DualHolder108 + Ursa and, unless SingletonHolderC2 is set, Base (or Base combined
            /// with Tail when not reversed) is clamped with minimum and available. Subtracting
            /// DualHolder108 at the end means the unclamped case returns exactly the Ursa value.
            /// </summary>
            internal double ComputeLowerBound()
            {
                if (!ContextBendFlagReader.Get(Context))
                {
                    return StateCodes.GetDouble(130260);
                }

                var bound = DualHolder108.Get(LookupItem) + Ursa.Get(LookupItem);
                var minimum = DualHolder108.Get(LookupItem) + Ursa.Get(LookupItem);
                var available = TotalLength - DualHolder108.Get(LookupItem) + Ursa.Get(LookupItem) - Lower - Upper;
                if (!SingletonHolderC2.Get(Context))
                {
                    bound = NumberHelpers.Clamp(ReverseFlagReader.Get(Context) ? Base : SecondarySelector.Select(Base, Tail),
                        minimum, available);
                }

                return bound - DualHolder108.Get(LookupItem);
            }

            /// <summary>
            /// With a bend: Lower + Base + scaled Adjustment + Tail; without one, a constant.
            /// </summary>
            internal double ComputeUpperBound()
            {
                if (!ContextBendFlagReader.Get(Context))
                {
                    return StateCodes.GetDouble(130268);
                }

                return Lower + Base + Adjustment * StateCodes.GetDouble(130276) + Tail;
            }

            /// <summary>
            /// Returns a length, not an angle. Without Garnet or TagHolder it is simply Limit.
            /// Garnet clamps a protected value less Lower, Adjustment and Base against the
            /// available length; Mullion recomputes available from Position and Point2.Rise. In the
            /// remaining case, if the chosen length overfills TotalLength, Position is pulled back
            /// by the overshoot and the solution refreshed, so this call changes Position,
            /// CurrentPosition, Solution and Result.
            /// </summary>
            internal double ComputeAdjustedAngle()
            {
                if (!Garnet.Get(Context) && !TagHolder.Get(Context))
                {
                    return Limit;
                }

                var extra = PrimarySelector.Select(Maximum - ContextOffsetReader.Get(Context),
                    Base);
                var available = TotalLength -
                                ComputeSegment(StateCodes.GetDouble(130284), Position, extra, Point2);
                double offset;
                if (Mullion.Get(Context))
                {
                    offset = (Position - StateCodes.GetDouble(130292)) / StateCodes.GetDouble(130300) +
                             Point2.Rise;
                    available = TotalLength / StateCodes.GetDouble(130308) - offset;
                }

                if (Garnet.Get(Context))
                {
                    return NumberHelpers.Clamp(ProtectedSentinel.Get(Context) - Lower -
                        Adjustment * StateCodes.GetDouble(130316) - Base, StateCodes.GetDouble(130324),
                        available);
                }

                var length = PrimarySelector.Select(available, Limit);
                if (ComputeSegment(length, Position, extra, Point2) > TotalLength)
                {
                    if (!Mullion.Get(Context))
                    {
                        var excess = ComputeSegment(length, Position, extra, Point2) - TotalLength;
                        // Example: segment 12 against TotalLength 10 gives excess 2, so Position 5
                        // becomes 3 before PrimarySelector.Select. RefreshSolution follows because
                        // CurrentPosition, Solution and Result all derive from Position.
                        Position = PrimarySelector.Select(StateCodes.GetDouble(130332), Position - excess);
                        RefreshSolution();
                    }
                }

                return length;
            }

            /// <summary>
            /// SingletonHolderC2 returns Maximum less the context offset. Otherwise Placeholder4
            /// less the offset and Point2.Run is clamped against an available length, taken from
            /// Position and Point2.Rise under Mullion, or from TotalLength less a Limit-based
            /// segment otherwise.
            /// </summary>
            internal double ComputeRemaining()
            {
                if (SingletonHolderC2.Get(Context))
                {
                    return Maximum - ContextOffsetReader.Get(Context);
                }

                if (Mullion.Get(Context))
                {
                    var offset = (Position - StateCodes.GetDouble(130340)) / StateCodes.GetDouble(130348) +
                                 Point2.Rise;
                    var available = TotalLength / StateCodes.GetDouble(130356) - offset;
                    return NumberHelpers.Clamp(Placeholder4.Get(Context) - ContextOffsetReader.Get(Context) -
                        Point2.Run, StateCodes.GetDouble(130364), available);
                }

                return NumberHelpers.Clamp(Placeholder4.Get(Context) - ContextOffsetReader.Get(Context) -
                    Point2.Run, StateCodes.GetDouble(130372),
                    TotalLength - ComputeSegment(Limit, Position, StateCodes.GetDouble(130380), Point2));
            }
        }

        /// <summary>
        /// Field bag for offset bends. RefreshPosition must run after Position, Lead, Trail or
        /// Angle change, because CurrentPosition and Projection are stored rather than computed on
        /// demand.
        /// </summary>
        private sealed class OffsetSolver
        {
            public double Slope;

            public BendFamilyConfigurationLookupItem LookupItem;

            public double MaxAngle;

            public double Lead;

            public double Trail;

            public bool IsCustomAngle;

            public BendOffsets Point2;

            public double Angle;

            public double CurrentPosition;

            public double Position;

            public double Projection;

            public ElbowSolution Config;

            public bool IsStraight;

            public double Maximum;

            public double TotalLength;

            public double Limit;

            public double Reference;

            public double Ceiling;

            public double Adjustment;

            public ElbowSolution Config2;

            public double Base;

            public bool IsFirstSegment;

            public bool HasSecondBend;

            public double Extra;

            public double ReferenceLength;

            /// <summary>
            /// Slope times the tangent of a constant fraction of the angle.
            /// </summary>
            internal double ComputeSlopeScale(double angle)
            {
                return Slope * Math.Tan(angle / StateCodes.GetDouble(130388));
            }

            /// <summary>
            /// Catalog items divide the lookup length at the angle by sin(angle) and subtract a
            /// scaled slope term; at angle 0 that division yields an infinite or NaN value. Other
            /// items take their lookup length less Slope × angle. Either result is combined with a
            /// constant through PrimarySelector.Select.
            /// </summary>
            internal double ComputeOffset(double angle)
            {
                return PrimarySelector.Select(StateCodes.GetDouble(130396), CatalogHolder.Get(LookupItem)
                    ? LookupItem.GetLengthAtAngle(angle) / Math.Sin(angle) - StateCodes.GetDouble(130404) * ComputeSlopeScale(angle)
                    : LookupLengthReader.Get(LookupItem) - Slope * angle);
            }

            /// <summary>
            /// Catalog items compare MaxAngle with the lookup length directly. Others compare a
            /// triangle leg built on MaxAngle, less twice-scaled slope, with ComputeOffset; each
            /// comparison is mapped to 0/1 and matched against a StateCodes value.
            /// </summary>
            internal bool IsWithinBounds(double angle)
            {
                if (CatalogHolder.Get(LookupItem))
                {
                    return (MaxAngle >= LookupItem.GetLengthAtAngle(angle) ? 0 : 1) == StateCodes.GetInt32(130412);
                }

                var offset = ComputeOffset(angle);
                var triangle = GeometryMath.Triangle.FromLeg(MaxAngle, StateCodes.GetDouble(130416) - angle);
                var slopeScale = ComputeSlopeScale(angle);
                return (TriangleLegReader.Read(ref triangle) - StateCodes.GetDouble(130424) * slopeScale >= offset ? 0 : 1) == StateCodes.GetInt32(130432);
            }

            internal double SubtractLead(double length)
            {
                // Removes Lead and Trail; AddLead adds both back, so the two calls cancel exactly.
                return length - Lead - Trail;
            }

            /// <summary>
            /// Sums start and extra, adds tail (reduced by a constant for custom angles), then adds
            /// scaled position and scaled Point2.Rise.
            /// </summary>
            internal double ComputeWithMargins(double start, double extra, double tail, double position)
            {
                var total = start + extra;
                var adjustedTail = IsCustomAngle ? tail - StateCodes.GetDouble(130436) : tail;
                return total + adjustedTail + StateCodes.GetDouble(130444) * position + StateCodes.GetDouble(130452) * Point2.Rise;
            }

            internal double AddLead(double value)
            {
                return value + Lead + Trail;
            }

            internal double ScaleAngle(double length)
            {
                // Horizontal projection of the length at the stored Angle; at Angle 0 it returns
                // the length itself.
                return length * Math.Cos(Angle);
            }

            /// <summary>
            /// Example: Position 10, Lead 1, Trail 1 give CurrentPosition 12, and with Angle 0
            /// Projection is also 12.
            /// </summary>
            internal void RefreshPosition()
            {
                CurrentPosition = AddLead(Position);
                Projection = ScaleAngle(CurrentPosition);
            }

            /// <summary>
            /// Custom angles take the length from Config, straight bends take Maximum. Otherwise
            /// Ceiling − Adjustment is clamped against what TotalLength leaves after Limit,
            /// Reference and Position.
            /// </summary>
            internal double ComputeStart()
            {
                if (IsCustomAngle)
                {
                    return SolutionLengthReader.Get(Config);
                }

                if (IsStraight)
                {
                    return Maximum;
                }

                var remaining = TotalLength - ComputeWithMargins(StateCodes.GetDouble(130460), Limit, Reference, Position);
                return NumberHelpers.Clamp(Ceiling - Adjustment, StateCodes.GetDouble(130468), remaining);
            }

            /// <summary>
            /// Custom angles take the length from Config2. First segments get the full remainder,
            /// second bends clamp ReferenceLength − Base − Extra with Limit and the remainder, and
            /// any other segment gets Limit.
            /// </summary>
            internal double ComputeEnd()
            {
                if (IsCustomAngle)
                {
                    return SolutionLengthReader.Get(Config2);
                }

                var remaining = TotalLength - ComputeWithMargins(PrimarySelector.Select(Base, Maximum), StateCodes.GetDouble(130476), Reference, Position);
                if (IsFirstSegment)
                {
                    return remaining;
                }

                if (HasSecondBend)
                {
                    var reserved = Base + Extra;
                    return NumberHelpers.Clamp(ReferenceLength - reserved, Limit, remaining);
                }

                return Limit;
            }
        }

        /// <summary>
        /// Field bag for setback bends. RefreshSolution sets CurrentPosition, Solution, Result and
        /// Lower together, and ComputeClampedLimit overwrites Limit and may move Position.
        /// </summary>
        private sealed class SetbackSolver
        {
            public double Slope;

            public BendFamilyConfigurationLookupItem LookupItem;

            public double MaxAngle;

            public double Adjustment;

            public double Overhang;

            public double CurrentPosition;

            public double Position;

            public GeometryMath.Triangle Solution;

            public double Angle;

            public double Result;

            public double Lower;

            public double TotalLength;

            public double Limit;

            public double Maximum;

            public bool IsEnabled;

            public bool HasSecondBend;

            public bool IsFirstSegment;

            public double Base;

            public double ReferenceLength;

            public double Multiplier;

            public bool IsStraight;

            public double Ceiling;

            public double Tail;

            internal double ComputeSlopeLength(double angle)
            {
                return Slope * Math.Tan(angle / StateCodes.GetDouble(130484));
            }

            /// <summary>
            /// Returns a length despite its name. Catalog items divide the lookup length at the
            /// angle by sin(angle) and subtract slope lengths at the angle and at a scaled angle;
            /// others reduce a lookup value by a scaled angle × Slope term. The result is combined
            /// with a constant through PrimarySelector.Select.
            /// </summary>
            internal double ComputeBaseAngle(double angle)
            {
                var minimum = StateCodes.GetDouble(130492);
                var length = CatalogHolder.Get(LookupItem)
                    ? LookupItem.GetLengthAtAngle(angle) / Math.Sin(angle) -
                      ComputeSlopeLength(angle) - ComputeSlopeLength(
                        StateCodes.GetDouble(130516) * angle)
                    : InstanceHolder0064.Get(LookupItem) - StateCodes.GetDouble(130500) * angle *
                      Slope / StateCodes.GetDouble(130508);
                return PrimarySelector.Select(minimum, length);
            }

            /// <summary>
            /// Catalog items compare MaxAngle with the lookup length directly. Otherwise the reach
            /// test runs only when ComputeRatio at this angle exceeds the base length; below that
            /// the result is a fixed StateCodes value.
            /// </summary>
            internal bool IsWithinLimitOffset(double angle)
            {
                if (CatalogHolder.Get(LookupItem))
                {
                    return (MaxAngle >= LookupItem.GetLengthAtAngle(angle) ? 0 : 1) == StateCodes.GetInt32(130524);
                }

                var baseAngle = ComputeBaseAngle(angle);
                var triangle = GeometryMath.Triangle.FromLeg(MaxAngle, StateCodes.GetDouble(130528) - angle);
                var slopeLength = ComputeSlopeLength(angle);
                var reach = TriangleLegReader.Read(ref triangle) - StateCodes.GetDouble(130536) * slopeLength;
                if (ComputeRatio(angle) > baseAngle)
                {
                    return (reach >= baseAngle ? 0 : 1) == StateCodes.GetInt32(130544);
                }

                return StateCodes.GetInt32(130548) != 0;
            }

            internal double SubtractOverhang(double value)
            {
                // Removes Adjustment and Overhang, then combines with a constant through
                // PrimarySelector.Select. Example: 5.5 with Adjustment 1 and Overhang 0.5 gives 4
                // before the Select, the inverse of AddOverhang.
                return PrimarySelector.Select(
                    value - Adjustment - Overhang, StateCodes.GetDouble(130552));
            }

            internal double AddOverhang(double tail)
            {
                return tail + Adjustment + Overhang;
            }

            /// <summary>
            /// Builds the triangle from CurrentPosition as hypotenuse; Result takes its rise and
            /// Lower its run. Lower is overwritten here, which changes later ComputeClampedLimit
            /// and ComputeTotalBend results.
            /// </summary>
            internal void RefreshSolution()
            {
                CurrentPosition = AddOverhang(Position);
                Solution =
                    GeometryMath.Triangle.FromHypotenuse(CurrentPosition,
                        StateCodes.GetDouble(130560) - Angle);
                Result = TriangleRiseReader.Read(ref Solution);
                Lower = TriangleRunReader.Read(ref Solution);
            }

            internal double ComputeSpan(double start, double position, double extra)
            {
                return ComputeSpanWithSlope(start, position, extra, Angle);
            }

            /// <summary>
            /// start + scaled position + extra + scaled angle × Slope; ComputeSpan passes the
            /// stored Angle, ComputeRatio a chosen one.
            /// </summary>
            internal double ComputeSpanWithSlope(double start, double position, double extra, double angle)
            {
                var slopeSpan = StateCodes.GetDouble(130568) * angle * Slope;
                return start + position * StateCodes.GetDouble(130576) + extra +
                       slopeSpan * StateCodes.GetDouble(130584);
            }

            /// <summary>
            /// What TotalLength leaves after a Limit-based span at the given angle, divided by a
            /// constant.
            /// </summary>
            internal double ComputeRatio(double angle)
            {
                return (TotalLength - ComputeSpanWithSlope(Limit, StateCodes.GetDouble(130592), Maximum, angle)) /
                       StateCodes.GetDouble(130600);
            }

            /// <summary>
            /// Limit is overwritten first, so each call subtracts Adjustment again; two calls lower
            /// it twice. An enabled interior segment without a second bend returns that Limit.
            /// Otherwise the length is clamped for a second bend, and an overshoot of TotalLength
            /// pulls Position back and refreshes the solution, as in BendSolver.
            /// </summary>
            internal double ComputeClampedLimit()
            {
                Limit = PrimarySelector.Select(Limit - Adjustment, StateCodes.GetDouble(130608));
                if (IsEnabled && !HasSecondBend && !IsFirstSegment)
                {
                    return Limit;
                }

                var available = PrimarySelector.Select(TotalLength -
                                                       ComputeSpan(
                                                           StateCodes.GetDouble(130616), Position,
                                                           PrimarySelector.Select(Base, Maximum)),
                    Limit);
                // The second-bend case clamps ReferenceLength less scaled Lower-and-Multiplier
                // terms and Base with Limit and the available length.
                var length = HasSecondBend
                    ? NumberHelpers.Clamp(ReferenceLength - StateCodes.GetDouble(130624) * (Lower + StateCodes.GetDouble(130632) * Multiplier) -
                        Base, Limit, available)
                    : available;
                var span = ComputeSpan(length, Position, PrimarySelector.Select(Base, Maximum));
                if (span > TotalLength)
                {
                    double excess =
                        ComputeSpan(length, Position, PrimarySelector.Select(Base, Maximum)) -
                        TotalLength;
                    Position = PrimarySelector.Select(StateCodes.GetDouble(130640), Position - excess);
                    RefreshSolution();
                }

                return length;
            }

            /// <summary>
            /// Constant when disabled, Maximum for straight bends. Otherwise Ceiling is clamped
            /// with a constant and what TotalLength leaves after the span.
            /// </summary>
            internal double ComputeMinimumLength()
            {
                if (!IsEnabled)
                {
                    return StateCodes.GetDouble(130648);
                }

                if (IsStraight)
                {
                    return Maximum;
                }

                var span = ComputeSpan(Limit, Position, StateCodes.GetDouble(130656));
                return NumberHelpers.Clamp(Ceiling, StateCodes.GetDouble(130664), TotalLength - span);
            }

            /// <summary>
            /// Mirrors BendSolver.ComputeLowerBound, but subtracts Lower and a tangent term
            /// computed from Angle and Result. A straight bend keeps the starting bound and so
            /// returns exactly the Ursa value.
            /// </summary>
            internal double ComputeTotalBend()
            {
                if (!IsEnabled)
                {
                    return StateCodes.GetDouble(130672);
                }

                var bound = DualHolder108.Get(LookupItem) + Ursa.Get(LookupItem);
                var minimum = DualHolder108.Get(LookupItem) + Ursa.Get(LookupItem);
                var tangentTerm = ComputeTangentTerm(StateCodes.GetInt32(130680) != 0, Angle, Result,
                    StateCodes.GetInt32(130684) != 0);
                var available = TotalLength - DualHolder108.Get(LookupItem) + Ursa.Get(LookupItem) - Lower -
                                tangentTerm;
                if (!IsStraight)
                {
                    bound = NumberHelpers.Clamp(SecondarySelector.Select(Base, Tail),
                        minimum, available);
                }

                return bound - DualHolder108.Get(LookupItem);
            }
        }

        /// <summary>
        /// ApplyBendSide fills LeadOffset, Factor, Slack and the left and right bounds from the
        /// other fields. ComputeFinalAngle reads LeadOffset and CustomAngle, so ApplyBendSide must
        /// run first.
        /// </summary>
        private sealed class AngleSolver
        {
            public bool IsStraightBend;

            public bool HasFlip;

            public ElbowRunInfo Config;

            public double StartLength;

            public double EndLength;

            public double StartOffset;

            public double EndOffset;

            public double LeadOffset;

            public double Factor;

            public double Slack;

            public double Bend;

            public double CustomAngle;

            public BendOffsets Point2;

            public int Index;

            public double Angle;

            public double LeftBound;

            public bool IsLeft;

            public double Fallback;

            public double RightBound;

            public bool IsRight;

            public double Offset;

            public double Tolerance;

            public double Epsilon;

            public BendFamilyConfigurationLookupItem LookupItem;

            /// <summary>
            /// Straight or unflipped bends use the offsets directly. Flipped bends lead with
            /// Point2.Origin + CustomAngle and fold EndOffset in by sin and cos of Angle. When
            /// Config is reversed, start and end lengths are swapped into the offsets, and flipped
            /// bends also take Bend as CustomAngle. Without reversal the offsets keep whatever
            /// values they had.
            /// </summary>
            internal void ApplyBendSide()
            {
                if (IsStraightBend || !HasFlip)
                {
                    if (ReverseFlagReader.Get(Config))
                    {
                        var startLength = StartLength;
                        var endLength = EndLength;
                        StartOffset = endLength;
                        EndOffset = startLength;
                    }

                    LeadOffset = EndOffset;
                    Factor = StartOffset;
                    Slack = StateCodes.GetDouble(130688);
                }
                else
                {
                    if (ReverseFlagReader.Get(Config))
                    {
                        var bend = Bend;
                        var startLength = StartLength;
                        var endLength = EndLength;
                        StartOffset = endLength;
                        EndOffset = startLength;
                        CustomAngle = bend;
                    }

                    LeadOffset = Point2.Origin + CustomAngle;
                    // Example: StartOffset 2, EndOffset 4 and Angle π/6 give Factor 2 + 4 × 0.5 =
                    // 4. Slack is EndOffset × cos(Angle), about 3.46, only when Index is below a
                    // StateCodes limit.
                    Slack = Index < StateCodes.GetInt32(130696)
                        ? EndOffset * Math.Cos(Angle)
                        : StateCodes.GetDouble(130700);
                    Factor = StartOffset + EndOffset * Math.Sin(Angle);
                }

                // Each side takes Bend when its flag is set and Fallback otherwise.
                LeftBound = IsLeft ? Bend : Fallback;
                RightBound = IsRight ? Bend : Fallback;
            }

            internal double AddOffset(double value)
            {
                return value + Offset;
            }

            internal double SubtractOffset(double value)
            {
                // Removes Offset and combines with a constant through PrimarySelector.Select;
                // AddOffset adds it back without the Select.
                return PrimarySelector.Select(value - Offset, StateCodes.GetDouble(130708));
            }

            internal bool IsWithinTolerance(double value)
            {
                return NumberHelpers.AreClose(value, Tolerance, Epsilon);
            }

            /// <summary>
            /// Returns a constant when the run-info flag is set. Straight bends return LeadOffset
            /// less the lookup start if that reaches Ursa less a constant, otherwise they fall to
            /// the final constant. Other bends return CustomAngle − DualHolder108 when it exceeds
            /// Ursa or is close to it.
            /// </summary>
            internal double ComputeFinalAngle()
            {
                double? tolerance = default;
                if (RunInfoFlagReader.Get(Config))
                {
                    return StateCodes.GetDouble(130716);
                }

                if (IsStraightBend)
                {
                    if (LeadOffset - LookupStartReader.Get(LookupItem) >=
                        Ursa.Get(LookupItem) - StateCodes.GetDouble(130724))
                    {
                        return LeadOffset - LookupStartReader.Get(LookupItem);
                    }
                }

                if (!IsStraightBend)
                {
                    var exceeds = CustomAngle - DualHolder108.Get(LookupItem) > Ursa.Get(LookupItem);
                    if (!exceeds)
                    {
                        var difference = CustomAngle - DualHolder108.Get(LookupItem);
                        var allowance = Ursa.Get(LookupItem);
                        // tolerance starts null and goes through NullableDoubleResetter before
                        // being passed as the AreClose tolerance.
                        NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                        exceeds = NumberHelpers.AreClose(difference, allowance, tolerance);
                    }

                    if (exceeds)
                    {
                        return CustomAngle - DualHolder108.Get(LookupItem);
                    }
                }

                return StateCodes.GetDouble(130732);
            }
        }

        /// <summary>
        /// Finds the lookup item for a family instance by type name and size and writes size and
        /// lookup values back as parameters. LookupItem, Index and IsImperial stay on the object
        /// for later use.
        /// </summary>
        private sealed class BendConfigurator
        {
            public double Scale;

            public BendFamilyConfigurationLookupItem LookupItem;

            public BendFamilyConfigurationData ConfigurationData;

            public int Index;

            public bool IsImperial;

            /// <summary>
            /// Rounds the value to a multiple of Scale, with digit count and rounding flag from
            /// StateCodes.
            /// </summary>
            internal double ScaleToLength(double value) =>
                NumberHelpers.RoundToIncrement(value, Scale, StateCodes.GetInt32(130740),
                    StateCodes.GetInt32(130744) != 0);

            /// <summary>
            /// A name without the prefix returns a fixed result before anything is read. The size
            /// parameter is written before the lookup is checked, so it is stored even when no
            /// lookup item matches. With writeLookupValue false the method returns a fixed result
            /// after the size write, whether or not an item was found. LookupItem is assigned even
            /// when a later step fails.
            /// </summary>
            internal bool HasLookupParameter(FamilyInstance familyInstance, string familyPrefix, bool writeLookupValue = true)
            {
                if (!TextPrefixMatcher.StartsWith(ConnectorFilters.GetFamilyName(familyInstance), familyPrefix))
                {
                    return StateCodes.GetInt32(130748) != 0;
                }

                var size = ConnectorFilters.GetSizeOrConnectorValue(familyInstance, StateCodes.GetInt32(130752) != 0,
                    StateCodes.GetInt32(130756) != 0, StateCodes.GetDouble(130760), StateCodes.GetInt32(130768) != 0);
                LookupItem = ConfigurationData.FindLookupItem(NameGetter.Get(familyInstance), size);
                if (ConnectorFilters.SetParameter(familyInstance, ResourceStrings.Get(180093), (object)size,
                        StateCodes.GetInt32(130772) != 0, (ParameterScope)StateCodes.GetInt32(130776)))
                {
                    if (!writeLookupValue || LookupItem != null)
                    {
                        return writeLookupValue ? ConnectorFilters.SetParameter(familyInstance, ResourceStrings.Get(413079),
                                InstanceHolder0122.Get(LookupItem), StateCodes.GetInt32(130780) != 0,
                                (ParameterScope)StateCodes.GetInt32(130784)) : StateCodes.GetInt32(130788) != 0;

                    }
                }

                return StateCodes.GetInt32(130792) != 0;
            }

            internal bool ReadConfiguration(FamilyInstance familyInstance, ElementRecord record)
            {
                // out parameters must be assigned before the callee returns, so Index and
                // IsImperial are overwritten even when TryRead reports failure.
                if (!ElbowRecordReader.TryRead(familyInstance, record, out Index, out IsImperial))
                {
                    return StateCodes.GetInt32(130796) != 0;
                }

                var size = ConnectorFilters.GetSizeOrConnectorValue(familyInstance, StateCodes.GetInt32(130800) != 0,
                    StateCodes.GetInt32(130804) != 0, StateCodes.GetDouble(130808), StateCodes.GetInt32(130816) != 0);
                LookupItem = ConfigurationData.FindLookupItem(NameGetter.Get(familyInstance), size);
                // && binds tighter than ?:, so the lookup value is written only when the size
                // write succeeded and a lookup item was found; short-circuiting skips the null
                // check if the size write failed.
                return ConnectorFilters.SetParameter(familyInstance, ResourceStrings.Get(180093), (object)size,
                    StateCodes.GetInt32(130820) != 0, (ParameterScope)StateCodes.GetInt32(130824)) &&
                       LookupItem != null
                    ? ConnectorFilters.SetParameter(familyInstance, ResourceStrings.Get(413079),
                        InstanceHolder0122.Get(LookupItem), StateCodes.GetInt32(130828) != 0,
                        (ParameterScope)StateCodes.GetInt32(130832))
                    : StateCodes.GetInt32(130836) != 0;
            }
        }

        /// <summary>
        /// Holds a threshold so IsBelowThreshold can be passed as a predicate.
        /// </summary>
        private sealed class ThresholdClosure
        {
            public double Threshold;

            /// <summary>
            /// Uses a fixed StateCodes tolerance with AreClose.
            /// </summary>
            internal bool IsBelowThreshold(double value) => NumberHelpers.AreClose(Threshold, value, StateCodes.GetDouble(130840));
        }
        #endregion
    }
}
