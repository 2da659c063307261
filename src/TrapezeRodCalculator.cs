/*
 * Computes three vertical levels for a Revit family instance from its length parameters and
 * attachment flags, then writes them back to the instance. Each Update method reads its inputs
 * through GetParameterValue, derives one level per top-elevation parameter with local functions
 * that capture those inputs, and writes raw heights plus copies rounded up by RoundUpTo.
 * UpdateRingHeights uses a duct flag and a sprinkler flag per level. UpdateT2Heights,
 * UpdateT3Heights and UpdateT4Heights use two, three and four flags per level from the detach
 * tables, and the last three also write inner heights. Each method returns true only when every
 * one of its writes returns true.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal static class TrapezeRodCalculator
    {
        /// <summary>
        /// Revit stores lengths in feet, so one inch is 1/12 ft (about 0.0833).
        /// </summary>
        private const double OneInch = 1 / 12.0;

        /// <summary>
        /// Every read and write in the class passes this one scope value, so changing it here
        /// changes all of them.
        /// </summary>
        private const ParameterScope DefaultScope = ParameterScope.Instance;

        /// <summary>
        /// Two rows of three names: column i holds the two flags for level i, which UpdateT2Heights
        /// reads as flags[0][i] and flags[1][i]. This is transposed relative to the T3 and T4
        /// tables, where a row is a level.
        /// </summary>
        private static readonly string[][] t2DetachParams = new[]
        {
            new[] { "T2_Solid_Dim", "T2_Sprinkler_Dim", "T2_Pipe_Clearance" },
            new[] { "Sprinkler_Cap_Height", "Offset_From_Sprinkler_Seismic_Clearance_To_Cap_Height_of_T2", "Fire_rate_Component_To_C_Major_Minor_Diameter_Section" },
        };

        /// <summary>
        /// One top elevation per level, in level order; index i pairs with index i of inserts and
        /// with Ceiling_Height_{i+1}.
        /// </summary>
        private static readonly string[] topElevations =
            new[] { "Offset_Top_Elevation_Sprinkler_Seismic", "Offset_Top_Elevation_Pipe_Diameter_with_CM_24_inch", "Offset_Elevation_Distance" };

        /// <summary>
        /// Per-level lengths added to the rod span in the T2, T3 and T4 calculations; entry i
        /// applies to level i.
        /// </summary>
        private static readonly string[] inserts =
            new[] { "T2_Pipe_Insert_if_No_Side_Branch_3/4\"_Machine_Grooved", "T2_Insert_Sprinkler_Side_Branch", "T2_Insert_Sprinkler_Solid" };

        /// <summary>
        /// One row per level, one column per tier: row i is read into flags[i] by UpdateT3Heights,
        /// and its first two columns repeat the two T2 flags of that level.
        /// </summary>
        private static readonly string[][] t3DetachParams = new[]
        {
            new[] { "T2_Solid_Dim", "Sprinkler_Cap_Height", "T3_Solid_Dim" },
            new[] { "T2_Sprinkler_Dim", "Offset_From_Sprinkler_Seismic_Clearance_To_Cap_Height_of_T2", "T3_Sprinkler_Dim_Duct_or_Pipe" },
            new[] { "T2_Pipe_Clearance", "Fire_rate_Component_To_C_Major_Minor_Diameter_Section", "T3_Pipe_Clearance" },
        };

        /// <summary>
        /// Same layout as t3DetachParams with a fourth column per level; every row must keep four
        /// entries because UpdateT4Heights indexes columns up to 3.
        /// </summary>
        private static readonly string[][] t4DetachParams = new[]
        {
            new[] { "T2_Solid_Dim", "Sprinkler_Cap_Height", "T3_Solid_Dim", "T4_Solid_Dim" },
            new[] { "T2_Sprinkler_Dim", "Offset_From_Sprinkler_Seismic_Clearance_To_Cap_Height_of_T2", "T3_Sprinkler_Dim_Duct_or_Pipe", "T4_Sprinkler_Dim_Duct_or_Pipe" },
            new[] { "T2_Pipe_Clearance", "Fire_rate_Component_To_C_Major_Minor_Diameter_Section", "T3_Pipe_Clearance", "T4_Pipe_Clearance" },
        };

        /// <summary>
        /// Level 1 uses the T2 duct and sprinkler flags, level 2 the T3 pair and level 3 the T4
        /// pair, each with its own top elevation; raw heights go to Ceiling_Height_1..3 and rounded
        /// ones to the Ceiling_Height_for_Elevation parameters.
        /// </summary>
        private static bool UpdateRingHeights(FamilyInstance familyInstance)
        {
            var baseOffset = familyInstance.GetParameterValue<double>("Ceiling_Height_From_Level", 0, DefaultScope);
            var ductHeight = familyInstance.GetParameterValue<double>("Duct_Height", 0, DefaultScope);
            var spacing = familyInstance.GetParameterValue<double>("B_Dim", 0, DefaultScope);
            var clearance = familyInstance.GetParameterValue<double>("D1_Dim", 0, DefaultScope);
            // Used only for rounding; zero or a negative value leaves the rounded heights equal to
            // the raw ones.
            var increment = familyInstance.GetParameterValue<double>("Sprinkler_Seismic_Clearance", 0, DefaultScope);
            var t2AttachedToSprinkler = familyInstance.GetParameterValue<bool>("T2_Attached_to_a_Sprinkler", true, DefaultScope);
            var t3AttachedToSprinkler = familyInstance.GetParameterValue<bool>("T3_Attached_to_a_Sprinkler", true, DefaultScope);
            var t4AttachedToSprinkler = familyInstance.GetParameterValue<bool>("T4_Attached_to_a_Sprinkler", true, DefaultScope);
            var t2AttachedToDuct = familyInstance.GetParameterValue<bool>("T2_Attached_To_a_Duct", true, DefaultScope);
            var t3AttachedToDuct = familyInstance.GetParameterValue<bool>("T3_Attached_To_a_Duct", true, DefaultScope);
            var t4AttachedToDuct = familyInstance.GetParameterValue<bool>("T4_Attached_To_a_Duct", true, DefaultScope);
            var firstTopElevation = familyInstance.GetParameterValue<double>("Offset_Top_Elevation_Sprinkler_Seismic", 0, DefaultScope);
            var secondTopElevation = familyInstance.GetParameterValue<double>("Offset_Top_Elevation_Pipe_Diameter_with_CM_24_inch", 0, DefaultScope);
            var thirdTopElevation = familyInstance.GetParameterValue<double>("Offset_Elevation_Distance", 0, DefaultScope);
            var firstHeight = ComputeRingHeight(firstTopElevation, t2AttachedToDuct, t2AttachedToSprinkler);
            var secondHeight = ComputeRingHeight(secondTopElevation, t3AttachedToDuct, t3AttachedToSprinkler);
            var thirdHeight = ComputeRingHeight(thirdTopElevation, t4AttachedToDuct, t4AttachedToSprinkler);
            var firstRounded = RoundUpTo(firstHeight, increment);
            var secondRounded = RoundUpTo(secondHeight, increment);
            var thirdRounded = RoundUpTo(thirdHeight, increment);
            // The non-short-circuit & runs all six writes even after one returns false, and the
            // result is true only if all of them succeeded.
            return familyInstance.SetParameterValue("Ceiling_Height_1", firstHeight, true, DefaultScope)
               & familyInstance.SetParameterValue("Ceiling_Height_2", secondHeight, true, DefaultScope)
               & familyInstance.SetParameterValue("Ceiling_Height_3", thirdHeight, true, DefaultScope)
               & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation", firstRounded, true, DefaultScope)
               & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_1", secondRounded, true, DefaultScope)
               & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_2", thirdRounded, true, DefaultScope);

            // Captures baseOffset, ductHeight, spacing and clearance, so the compiler requires
            // those to be assigned before the first call.
            double ComputeRingHeight(double topElevation, bool attachedToDuct, bool attachedToSprinkler)
            {
                // Floor case, checked before the flags: if the top elevation above the base plus
                // the duct height is under clearance plus one inch, the height is pinned. Example:
                // top 9, base 9, duct 0.25, clearance 0.5 gives 0.25 < 0.5833, so with spacing 1
                // the result is about 1.5833 ft.
                if (topElevation - baseOffset
                       + ductHeight < clearance + OneInch)
                {
                    return spacing
                        + clearance + OneInch;
                }
                if (!attachedToDuct && !attachedToSprinkler)
                {
                    // Neither flag set. Example: top 12, base 10, clearance 0.5, spacing 1 gives
                    // 3.5 ft.
                    return topElevation
                        - baseOffset
                        + clearance
                        + spacing;
                }
                if (attachedToDuct && !attachedToSprinkler)
                {
                    // Duct only: the same sum plus one inch.
                    return topElevation
                         - baseOffset
                         + clearance
                         + spacing + OneInch;
                }
                // Reached only with attachedToSprinkler true, because the both-false case returned
                // above; the duct height is added.
                if (!attachedToDuct)
                {
                    return topElevation
                        - baseOffset
                        + clearance
                        + spacing
                        + ductHeight;
                }

                // Both flags set: the same value as the floor case, independent of the top
                // elevation.
                return spacing
                   + clearance + OneInch;
            }
        }

        private static string[][] T2DetachParams => t2DetachParams;

        private static string[] TopElevations => topElevations;

        private static string[] Inserts => inserts;

        /// <summary>
        /// For level i, flags[0][i] and flags[1][i] choose the formula in ComputeRodLevel.
        /// ComputeBracketLevel then derives Inner_Height from the finished levels. All nine writes
        /// run because of &amp;.
        /// </summary>
        private static bool UpdateT2Heights(FamilyInstance familyInstance)
        {
            var baseOffset = familyInstance.GetParameterValue<double>("Ceiling_Height_From_Level", 0, DefaultScope);
            var spacing = familyInstance.GetParameterValue<double>("B_Dim", 0, DefaultScope);
            var clearance = familyInstance.GetParameterValue<double>("D1_Dim", 0, DefaultScope);
            var sideOffset = familyInstance.GetParameterValue<double>("D2_Dim", 0, DefaultScope);
            var headerRowHeight = familyInstance.GetParameterValue<double>("Header_Row_Height", 0, DefaultScope);
            var increment = familyInstance.GetParameterValue<double>("Sprinkler_Seismic_Clearance", 0, DefaultScope);
            // ToArray makes each parameter read happen once here, rather than lazily each time a
            // local function indexes the result.
            var topElevationValues = TopElevations.Select(name => familyInstance.GetParameterValue<double>(name, 0, DefaultScope)).ToArray();
            var flags = T2DetachParams.Select(row => row.Select(name => familyInstance.GetParameterValue<bool>(name, true, DefaultScope)).ToArray()).ToArray();
            var insertValues = Inserts.Select(name => familyInstance.GetParameterValue<double>(name, 0, DefaultScope)).ToArray();
            // Lower bounds shared by all levels; combinedTop subtracts one inch, while
            // combinedSide adds one. Example: spacing 1, clearance 0.5, header 0.25, D2 0.3 gives
            // combinedTop ≈ 1.4167, combinedMid ≈ 1.6667, combinedSide ≈ 1.3833.
            var combinedTop = spacing + clearance - OneInch;
            var combinedMid = combinedTop
                + headerRowHeight;
            var combinedSide = spacing
                + sideOffset + OneInch;
            // Must be fully filled before the return expression, since ComputeBracketLevel reads
            // it.
            var levels = new double[3];
            for (var i = 0; i < 3; i++)
            {
                levels[i] = ComputeRodLevel(flags[0][i], flags[1][i], topElevationValues[i], insertValues[i]);
            }
            var firstRounded = RoundUpTo(levels[0], increment);
            var secondRounded = RoundUpTo(levels[1], increment);
            var thirdRounded = RoundUpTo(levels[2], increment);

            return familyInstance.SetParameterValue("Ceiling_Height_1", levels[0], true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_2", levels[1], true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_3", levels[2], true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_1", ComputeBracketLevel(0), true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_2", ComputeBracketLevel(1), true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_3", ComputeBracketLevel(2), true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation", firstRounded, true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_1", secondRounded, true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_2", thirdRounded, true, DefaultScope);

            // With the primary flag false, the result is the larger of the elevation term and
            // combinedTop (secondary true) or combinedMid (secondary false). With only the
            // secondary flag false, the elevation term is shifted by sideOffset minus
            // headerRowHeight and floored at combinedSide. Both true gives combinedMid, ignoring
            // elevation and insert. Example with the values above, elevation 0.2, insert 0.1, both
            // false: max(1.6667, 1.8) = 1.8.
            double ComputeRodLevel(bool primaryFlag, bool secondaryFlag, double topElevation, double insert)
            {
                var elevation = topElevation - baseOffset;
                var span = spacing + insert;
                if (!primaryFlag)
                {
                    return Math.Max(secondaryFlag ? combinedTop : combinedMid, elevation + span + clearance);
                }
                if (!secondaryFlag)
                {
                    return Math.Max(combinedSide, elevation + span - headerRowHeight + sideOffset);
                }
                return combinedMid;
            }

            // Only the primary-true, secondary-false case changes the level. Adding clearance +
            // header − sideOffset undoes that case's shift, so when its elevation term won the Max
            // the result equals elevation + span + clearance.
            double ComputeBracketLevel(int index)
            {
                if (!flags[0][index] && !flags[1][index])
                {
                    return levels[index];
                }
                if (flags[0][index] && !flags[1][index])
                {
                    return levels[index] + clearance + headerRowHeight - sideOffset;
                }
                return levels[index];
            }
        }

        private static string[][] T3DetachParams => t3DetachParams;

        /// <summary>
        /// Row i of flags holds the three flags of level i. Each level is the larger of its minimum
        /// and top − base + rod offset + insert. minimumLevels, rodOffsets and insertValues are
        /// materialized before levels is built, because ComputeLevel indexes them.
        /// </summary>
        private static bool UpdateT3Heights(FamilyInstance familyInstance)
        {
            var baseOffset = familyInstance.GetParameterValue<double>("Ceiling_Height_From_Level", 0, DefaultScope);
            var spacing = familyInstance.GetParameterValue<double>("B_Dim", 0, DefaultScope);
            var topElevationValues = TopElevations.Select(name => familyInstance.GetParameterValue<double>(name, 0, DefaultScope)).ToArray();
            var clearance = familyInstance.GetParameterValue<double>("D1_Dim", 0, DefaultScope);
            var sideOffset = familyInstance.GetParameterValue<double>("D2_Dim", 0, DefaultScope);
            var outerOffset = familyInstance.GetParameterValue<double>("D3_Dim", 0, DefaultScope);
            var headerRowHeight = familyInstance.GetParameterValue<double>("Header_Row_Height", 0, DefaultScope);
            var additionalHeader = familyInstance.GetParameterValue<double>("Additional_Header_Dimension", 0, DefaultScope);
            var increment = familyInstance.GetParameterValue<double>("Sprinkler_Seismic_Clearance", 0, DefaultScope);
            // Both dimensions are fixed at three to match t3DetachParams; a shorter table row
            // would throw IndexOutOfRangeException.
            var flags = new bool[3][];
            for (var i = 0; i < 3; i++)
            {
                flags[i] = new bool[3];
                for (var j = 0; j < 3; j++)
                {
                    flags[i][j] = familyInstance.GetParameterValue<bool>(T3DetachParams[i][j], true, DefaultScope);
                }
            }
            var minimumLevels = flags.Select(ComputeMinimumLevel).ToArray();
            var rodOffsets = flags.Select(ComputeRodOffset).ToArray();
            var insertValues = Inserts.Select(name => familyInstance.GetParameterValue<double>(name, 0, DefaultScope)).ToArray();
            var levels = Enumerable.Range(0, 3).Select(ComputeLevel).ToArray();
            var firstRounded = RoundUpTo(levels[0], increment);
            var secondRounded = RoundUpTo(levels[1], increment);
            var thirdRounded = RoundUpTo(levels[2], increment);
            return familyInstance.SetParameterValue("Ceiling_Height_1", levels[0], true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_2", levels[1], true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_3", levels[2], true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_1", ComputeInnerLevel(0), true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_2", ComputeInnerLevel(1), true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_3", ComputeInnerLevel(2), true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation", firstRounded, true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_1", secondRounded, true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_2", thirdRounded, true, DefaultScope);

            // The first false column picks the base dimension (0: clearance, 1: sideOffset, 2:
            // outerOffset), plus one inch. Each column from just after it through the last false
            // column adds its header dimension (1: headerRowHeight, 2: additionalHeader). All true
            // falls through and matches the false-false-false result. Example: false, true, false
            // gives spacing + clearance + header + additional + one inch.
            double ComputeMinimumLevel(bool[] rowFlags)
            {
                if (!rowFlags[0] && !rowFlags[2])
                {
                    return spacing + clearance + headerRowHeight + additionalHeader + OneInch;
                }
                if (!rowFlags[0] && !rowFlags[1] && rowFlags[2])
                {
                    return spacing + clearance + headerRowHeight + OneInch;
                }
                if (!rowFlags[0] && rowFlags[1] && rowFlags[2])
                {
                    return spacing + clearance + OneInch;
                }
                if (rowFlags[0] && !rowFlags[1] && !rowFlags[2])
                {
                    return spacing + sideOffset + additionalHeader + OneInch;
                }
                if (rowFlags[0] && !rowFlags[1] && rowFlags[2])
                {
                    return spacing + sideOffset + OneInch;
                }
                if (rowFlags[0] && rowFlags[1] && !rowFlags[2])
                {
                    return spacing + outerOffset + OneInch;
                }
                return spacing + clearance + headerRowHeight + additionalHeader + OneInch;
            }

            // The first false column picks the offset: column 0 gives spacing + clearance, column
            // 1 subtracts headerRowHeight from spacing + sideOffset, and column 2 subtracts
            // headerRowHeight and additionalHeader from spacing + outerOffset. All true gives
            // spacing + clearance. Both !second branches return the same value, so third is
            // irrelevant once second is false.
            double ComputeRodOffset(bool[] rowFlags)
            {
                var first = rowFlags[0];
                var second = rowFlags[1];
                var third = rowFlags[2];
                if (!first)
                {
                    return spacing + clearance;
                }
                if (!second && !third)
                {
                    return spacing + sideOffset - headerRowHeight;
                }
                if (!second)
                {
                    return spacing + sideOffset - headerRowHeight;
                }
                if (!third)
                {
                    return spacing + outerOffset - headerRowHeight - additionalHeader;
                }
                return spacing + clearance;
            }

            // Example: top 12, base 10, offset 1.5, insert 0.1 gives 3.6, which is kept unless the
            // minimum for this level is higher.
            double ComputeLevel(int index)
            {
                return Math.Max(minimumLevels[index], topElevationValues[index] - baseOffset + rodOffsets[index] + insertValues[index]);
            }

            // Adds back what ComputeRodOffset subtracted for the same first false column, plus
            // clearance. When the elevation term won in ComputeLevel, every branch yields top −
            // base + spacing + clearance + insert. If first is false or all flags are true, the
            // level is returned unchanged.
            double ComputeInnerLevel(int index)
            {
                var rowFlags = flags[index];
                var first = rowFlags[0];
                var second = rowFlags[1];
                var third = rowFlags[2];
                if (first && !second)
                {
                    return levels[index] + clearance + headerRowHeight - sideOffset;
                }
                if (first && second && !third)
                {
                    return levels[index] + clearance + headerRowHeight + additionalHeader - outerOffset;
                }
                return levels[index];
            }
        }

        private static string[][] T4DetachParams => t4DetachParams;

        /// <summary>
        /// Same flow and write order as UpdateT3Heights, with a fourth column per level that brings
        /// in farOffset and lowerHeader. rodOffsets and minimumLevels do not depend on each other,
        /// so their order is free.
        /// </summary>
        private static bool UpdateT4Heights(FamilyInstance familyInstance)
        {
            var baseOffset = familyInstance.GetParameterValue<double>("Ceiling_Height_From_Level", 0, DefaultScope);
            var spacing = familyInstance.GetParameterValue<double>("B_Dim", 0, DefaultScope);
            var topElevationValues = TopElevations.Select(name => familyInstance.GetParameterValue<double>(name, 0, DefaultScope)).ToArray();
            var clearance = familyInstance.GetParameterValue<double>("D1_Dim", 0, DefaultScope);
            var sideOffset = familyInstance.GetParameterValue<double>("D2_Dim", 0, DefaultScope);
            var outerOffset = familyInstance.GetParameterValue<double>("D3_Dim", 0, DefaultScope);
            var farOffset = familyInstance.GetParameterValue<double>("D4_Dim", 0, DefaultScope);
            var headerRowHeight = familyInstance.GetParameterValue<double>("Header_Row_Height", 0, DefaultScope);
            var additionalHeader = familyInstance.GetParameterValue<double>("Additional_Header_Dimension", 0, DefaultScope);
            var lowerHeader = familyInstance.GetParameterValue<double>("Lower_Header_Dimension", 0, DefaultScope);
            var increment = familyInstance.GetParameterValue<double>("Sprinkler_Seismic_Clearance", 0, DefaultScope);
            var flags = new bool[3][];
            for (var i = 0; i < 3; i++)
            {
                // Rows are four wide to match t4DetachParams; a shorter table row would throw
                // IndexOutOfRangeException here.
                flags[i] = new bool[4];
                for (var j = 0; j < 4; j++)
                {
                    flags[i][j] = familyInstance.GetParameterValue<bool>(T4DetachParams[i][j], true, DefaultScope);
                }
            }
            var rodOffsets = flags.Select(ComputeRodOffset).ToArray();
            var minimumLevels = flags.Select(ComputeMinimumLevel).ToArray();
            var insertValues = Inserts.Select(name => familyInstance.GetParameterValue<double>(name, 0, DefaultScope)).ToArray();
            var levels = Enumerable.Range(0, 3).Select(ComputeLevel).ToArray();
            var firstRounded = RoundUpTo(levels[0], increment);
            var secondRounded = RoundUpTo(levels[1], increment);
            var thirdRounded = RoundUpTo(levels[2], increment);
            return familyInstance.SetParameterValue("Ceiling_Height_1", levels[0], true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_2", levels[1], true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_3", levels[2], true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_1", ComputeInnerLevel(0), true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_2", ComputeInnerLevel(1), true, DefaultScope)
                & familyInstance.SetParameterValue("Inner_Height_3", ComputeInnerLevel(2), true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation", firstRounded, true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_1", secondRounded, true, DefaultScope)
                & familyInstance.SetParameterValue("Ceiling_Height_for_Elevation_2", thirdRounded, true, DefaultScope);

            // The first-false-column rule from UpdateT3Heights, extended: column 3 gives spacing +
            // farOffset minus headerRowHeight, additionalHeader and lowerHeader.
            double ComputeRodOffset(bool[] rowFlags)
            {
                var first = rowFlags[0];
                var second = rowFlags[1];
                var third = rowFlags[2];
                var fourth = rowFlags[3];
                if (!first)
                {
                    return spacing + clearance;
                }
                if (!second)
                {
                    return spacing + sideOffset - headerRowHeight;
                }
                if (!third)
                {
                    return spacing + outerOffset - headerRowHeight - additionalHeader;
                }
                if (!fourth)
                {
                    return spacing + farOffset - headerRowHeight - additionalHeader - lowerHeader;
                }
                return spacing + clearance;
            }

            // The base dimension comes from the first false column (clearance, sideOffset,
            // outerOffset, farOffset), plus one inch. Header dimensions for columns 1 to 3
            // (headerRowHeight, additionalHeader, lowerHeader) are added from just after that
            // column through the last false one. All true matches the all-headers clearance case.
            // Example: true, false, true, false gives spacing + sideOffset + additionalHeader +
            // lowerHeader + one inch.
            double ComputeMinimumLevel(bool[] rowFlags)
            {
                if (!rowFlags[0] && !rowFlags[3])
                {
                    return spacing + clearance + headerRowHeight + additionalHeader + lowerHeader + OneInch;
                }
                if (!rowFlags[0] && !rowFlags[2] && rowFlags[3])
                {
                    return spacing + clearance + headerRowHeight + additionalHeader + OneInch;
                }
                if (!rowFlags[0] && !rowFlags[1] && rowFlags[2] && rowFlags[3])
                {
                    return spacing + clearance + headerRowHeight + OneInch;
                }
                if (!rowFlags[0] && rowFlags[1] && rowFlags[2] && rowFlags[3])
                {
                    return spacing + clearance + OneInch;
                }
                if (rowFlags[0] && !rowFlags[1] && !rowFlags[3])
                {
                    return spacing + sideOffset + additionalHeader + lowerHeader + OneInch;
                }
                if (rowFlags[0] && !rowFlags[1] && !rowFlags[2] && rowFlags[3])
                {
                    return spacing + sideOffset + additionalHeader + OneInch;
                }
                if (rowFlags[0] && !rowFlags[1] && rowFlags[2] && rowFlags[3])
                {
                    return spacing + sideOffset + OneInch;
                }
                if (rowFlags[0] && rowFlags[1] && !rowFlags[2] && !rowFlags[3])
                {
                    return spacing + outerOffset + lowerHeader + OneInch;
                }
                if (rowFlags[0] && rowFlags[1] && !rowFlags[2] && rowFlags[3])
                {
                    return spacing + outerOffset + OneInch;
                }
                if (rowFlags[0] && rowFlags[1] && rowFlags[2] && !rowFlags[3])
                {
                    return spacing + farOffset + OneInch;
                }
                return spacing + clearance + headerRowHeight + additionalHeader + lowerHeader + OneInch;
            }

            // Same rule as in UpdateT3Heights: the minimum wins whenever it exceeds the
            // elevation-based sum.
            double ComputeLevel(int index)
            {
                return Math.Max(minimumLevels[index], topElevationValues[index] - baseOffset + rodOffsets[index] + insertValues[index]);
            }

            // Mirrors ComputeRodOffset column by column. In the fourth-column case the level gains
            // clearance + headerRowHeight + additionalHeader + lowerHeader − farOffset, which
            // cancels that offset's subtractions.
            double ComputeInnerLevel(int index)
            {
                var rowFlags = flags[index];
                var first = rowFlags[0];
                var second = rowFlags[1];
                var third = rowFlags[2];
                var fourth = rowFlags[3];
                if (!first)
                {
                    return levels[index];
                }
                if (!second)
                {
                    return levels[index] + clearance + headerRowHeight - sideOffset;
                }
                if (!third)
                {
                    return levels[index] + clearance + headerRowHeight + additionalHeader - outerOffset;
                }
                if (!fourth)
                {
                    return levels[index] + clearance + headerRowHeight + additionalHeader + lowerHeader - farOffset;
                }
                return levels[index];
            }
        }

        #region Ceiling Height Methods

        /// <summary>
        /// Moves the value up to the next multiple of increment; a value already on a multiple
        /// stays. Example: 2.3 with increment 0.5 gives ceil(4.6) = 5, so 2.5. A negative value
        /// moves toward zero: −2.3 gives −2.0. A zero or negative increment returns the value
        /// unchanged, which also avoids dividing by zero.
        /// </summary>
        private static double RoundUpTo(this double value, double increment)
        {
            if (increment <= 0)
            {
                return value;
            }
            return Math.Ceiling(value / increment) * increment;
        }
        #endregion

        private struct ParameterNames
        {
            public const string TrapezeRodOffsetBottom = "Trapeze_Rod_Offset_Bottom";
        }
    }
}
