/*
 * Wraps a hanger element that is either a fabrication part or a family instance, and answers rod
 * count, rod origin, rod length and clamp offset from whichever source the constructor recorded.
 * The constructor fills only one branch's fields: fabrication parts get their rod info, and family
 * instances get rod origins gathered from subcomponents, sorted by rod id, plus the hanger
 * diameter. Each query then branches on which of those fields is set, so a rod index means a
 * position in the fabrication rod list or in the sorted origin list.
 */
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Revit;
using alleBex.Utilities;
using alleBex.Utilities.Extensions;
using alleBex.Revit.Selection;

using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class PipeHanger
    {
        private FabricationPart FabHanger { get; }
        private FabricationRodInfo FabRodInfo { get; }
        private FamilyInstance FamilyHanger { get; }
        private double HangerDiameter { get; }
        private double RodRadiusTolerance { get; }
        private List<(XYZ Origin, int Id)> RodOriginsById { get; }

        public PipeHanger(Element hanger, double tol)
        {
            // A subcomponent with a parseable rod index is yielded with that id. Otherwise, one
            // whose name matches the rod family is yielded with id 0.
            IEnumerable<(XYZ Origin, int Id)> EnumerateRodOrigins()
            {
                if (hanger is FamilyInstance family)
                {
                    foreach (var component in family.GetSubComponents(true, false))
                    {
                        var idText = component.GetParameterValue<string>(HangerParameters.RodIndex, null, ParameterScope.Instance);
                        if (idText != null
                            && int.TryParse(idText, out var id)
                            && component.Location is LocationPoint indexed)
                        {
                            yield return (indexed.Point, id);
                            // Skipping ahead keeps an indexed subcomponent from being yielded a
                            // second time when its name also matches the rod family.
                            continue;
                        }

                        if (component.Name == HangerParameters.RodFamilyName
                            && component.Location is LocationPoint named)
                        {
                            yield return (named.Point, 0);
                        }
                    }
                }
            }

            if (hanger is FabricationPart fab)
            {
                this.FabHanger = fab;
                this.FabRodInfo = FabHanger.GetRodInfo();
            }
            else if (hanger is FamilyInstance fam)
            {
                this.FamilyHanger = fam;
                // Sorting by id makes list position follow rod numbering, so ids 2 and 1 end up at
                // positions 1 and 0.
                RodOriginsById = EnumerateRodOrigins()
                .OrderBy(r => r.Id)
                .ToList();

                this.HangerDiameter = FamilyHanger.GetParameterValue<double>(HangerParameters.HangerDiameter, 0.0, ParameterScope.Instance);
            }
            this.RodRadiusTolerance = tol;
        }

        //Properties
        #region Properties

        public int GetRodCount()
        {
            if (FabRodInfo is null)
            {
                return RodOriginsById.Count;
            }

            return FabRodInfo.RodCount;
        }

        public XYZ GetRodOrigin(int index)
        {
            if (FabRodInfo is not null)
            {
                // The origin is the rod end moved down the Z axis by that rod's length, so an end
                // at z=10 with length 3 gives z=7.
                return FabRodInfo.GetRodEndPosition(index)
                    .Subtract(XYZ.BasisZ.Multiply(GetRodLength(index)));
            }
            else if (GetRodCount() == 1)
            {
                var (Item1, Item2) = RodOriginsById[index];
                // A single-rod family raises its point by half the hanger diameter plus one inch
                // (1/12 of a foot). A diameter of 0.5 therefore lifts it about 0.333.
                return Item1.Add(XYZ.BasisZ.Multiply(HangerDiameter / 2 + 1.0 / 12.0));
            }
            else
            {
                var (Item1, Item2) = RodOriginsById[index];
                return Item1;
            }
        }

        public double GetRodLength(int index)
        {
            if (FabHanger is null)
            {
                // Multi-rod families read a length parameter named from the rod's id rather than
                // its list position. A single rod uses the plain length parameter, and a missing
                // value yields 0.
                if (RodOriginsById.Count != 1)
                {
                    return FamilyHanger.GetParameterValue<double>(string.Format(HangerParameters.RodLengthFormat, RodOriginsById[index].Id), 0.0, ParameterScope.Instance);
                }
                return FamilyHanger.GetParameterValue<double>(HangerParameters.RodLength, 0.0, ParameterScope.Instance);
            }
            return FabHanger.GetDimensionValue(index);
        }

        public double GetHangerOffset(double defaultOffset = 1.0 / 12.0)
        {
            var distance = defaultOffset;

            if (FabHanger is not null)
            {
                // A zero ancillary value is treated as unset and falls back to the default offset.
                distance = FabHanger.GetFirstAncillaryValue();
                if (distance == 0)
                {
                    distance = defaultOffset;
                }
            }
            else if (FamilyHanger is not null)
            {
                // The constant-clamp flag is checked before the variable one. A family with
                // neither flag set gets the 3 inch size.
                if (TryGetFlagParameter(FamilyHanger, HangerParameters.ClampTypeParameterNames, out bool isConstantClamp)
                    && isConstantClamp)
                {
                    distance = HardwareSize._5_inch.ToRadii();
                }
                else if (TryGetFlagParameter(FamilyHanger, HangerParameters.VariableClampParameterName, out bool isVarClamp)
                                         && isVarClamp)
                {
                    distance = HardwareSize._4_inch.ToRadii();
                }
                else
                {
                    distance = HardwareSize._3_inch.ToRadii();
                }
            }

            // The tolerance share is added in every branch. For example, default 1/12 with
            // tolerance 0.1 gives about 0.0833 + 0.015 = 0.0983.
            distance += 0.15 * RodRadiusTolerance;
            return distance;
        }

        internal static bool TryGetFlagParameter(Element element, string parameterName, out bool value)
        {
            // The flag is read at type scope. A missing parameter or one without a value reports
            // false twice, so callers treat it as not set.
            if (!element.SafeLookupParameter(parameterName, out var param, ParameterScope.Type)
                || !param.HasValue)
            {
                value = false;
                return false;
            }

            value = param.GetValue<bool>();
            return true;
        }

        #endregion Properties
    }
}
