/*
 * Picks, by the element's category, the pair of Revit built-in parameters that hold its level and
 * its offset, with a fallback pair for any other category. The constructor reads both parameters
 * from the element and stores a level plus a combined value: the double paired with that level
 * added to the stored offset. It stops early when the element has no usable level parameter.
 * UpdateLevelAndOffset runs the reverse path: it may pick a new level from an ordered list,
 * recomputes the stored offset against it, writes the level parameter unless the element is
 * excluded, and writes the offset parameter only when it changed.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class LevelOffsetAssigner
    {
        /// <summary>
        /// Assigned exactly once in the constructor's category chain and read-only afterwards, so a
        /// given instance always targets the same parameter pair.
        /// </summary>
        readonly BuiltInParameter levelParameter;

        readonly BuiltInParameter offsetParameter;

        public LevelOffsetAssigner(Element element)
        {
            SharedHolder011.Invoke(this, element);
            int category = (int)ConnectorFilters.GetCategory(StaticHolder0246.Invoke(this));
            // Each branch sets both fields together, keeping the level and offset parameters
            // matched for that category group.
            if (category == StateCodes.GetConstant(15052) || category == StateCodes.GetConstant(15064))
            {
                offsetParameter = (BuiltInParameter)StateCodes.GetConstant(15076);
                levelParameter = (BuiltInParameter)StateCodes.GetConstant(15080);
            }
            else if (category == StateCodes.GetConstant(15060))
            {
                offsetParameter = (BuiltInParameter)StateCodes.GetConstant(15084);
                levelParameter = (BuiltInParameter)StateCodes.GetConstant(15088);
            }
            else if (category == StateCodes.GetConstant(15008) || category == StateCodes.GetConstant(15012) || category == StateCodes.GetConstant(15016))
            {
                offsetParameter = (BuiltInParameter)StateCodes.GetConstant(15092);
                levelParameter = (BuiltInParameter)StateCodes.GetConstant(15096);
            }
            else if (category == StateCodes.GetConstant(15024) || category == StateCodes.GetConstant(15028)
                || category == StateCodes.GetConstant(15032) || category == StateCodes.GetConstant(15036)
                || category == StateCodes.GetConstant(15044) || category == StateCodes.GetConstant(15048))
            {
                offsetParameter = (BuiltInParameter)StateCodes.GetConstant(15100);
                levelParameter = (BuiltInParameter)StateCodes.GetConstant(15104);
            }
            else if (category == StateCodes.GetConstant(15068) || category == StateCodes.GetConstant(15072))
            {
                offsetParameter = (BuiltInParameter)StateCodes.GetConstant(15108);
                levelParameter = (BuiltInParameter)StateCodes.GetConstant(15112);
            }
            else
            {
                // Any category not listed above lands here, so both fields are always assigned
                // before HasLevelParameter is checked.
                offsetParameter = (BuiltInParameter)StateCodes.GetConstant(15116);
                levelParameter = (BuiltInParameter)StateCodes.GetConstant(15120);
            }
            // On this return Level and the offset properties keep their default values.
            if (!HasLevelParameter)
            {
                return;
            }
            // Finds the level by looking up the level parameter's value in the list from Garnet2;
            // only the Level half of the returned pair is kept.
            Level item = GlobalKey.Call(Garnet2.Invoke(), StaticHolder762.Call(CamelCaseNaming.Call(StaticHolder0246.Invoke(this), StaticHolder0176.Invoke(this)))).Item1;
            AzureLantern.Invoke(this, item);
            SelfInstanceHolder048.Invoke(this, SingletonHolder01210.Call(CamelCaseNaming.Call(StaticHolder0246.Invoke(this), TokenParser.Invoke(this))));
            // The double paired with the current level is added to the stored offset, so the
            // result is measured from the same base as that double rather than from the level.
            System.ValueTuple<Autodesk.Revit.DB.Level, double> arg = GlobalKey.Call(Garnet2.Invoke(), ConstantHolder632.Call(StaticHolder0326.Invoke(this)));
            Holder011.Invoke(this, arg.Item2 + Ingot.Invoke(this));
        }

        public Element ElementToChange { get; set; }

        public Level Level { get; set; }

        public double OffsetFromLevel { get; set; }

        public double OffsetFromGround { get; set; }

        public BuiltInParameter LevelParam => levelParameter;

        public BuiltInParameter OffsetParam => offsetParameter;

        public bool HasLevelParameter
        {
            get
            {
                // The offset parameter must exist on the element before the level parameter is
                // looked at; a missing level parameter, or one whose value fails the validity
                // check, gives a constant result instead.
                if (CamelCaseNaming.Call(StaticHolder0246.Invoke(this), TokenParser.Invoke(this)) != null)
                {
                    Parameter parameter = CamelCaseNaming.Call(StaticHolder0246.Invoke(this), StaticHolder0176.Invoke(this));
                    if (parameter == null)
                    {
                        return StateCodes.GetConstant(14908) != 0;
                    }
                    return ConnectorFilters.IsValid(StaticHolder762.Invoke(parameter));
                }
                return StateCodes.GetConstant(14912) != 0;
            }
        }

        public bool TransformToZero { get; set; }

        bool IsExcluded => AssignLevelCommand.IsExcluded(StaticHolder0246.Invoke(this));

        bool IsTransformableCategory
        {
            get
            {
                BuiltInCategory category = ConnectorFilters.GetCategory(StaticHolder0246.Invoke(this));
                // The array's length and both filled slots come from constants; the category
                // matches if it equals any entry.
                BuiltInCategory[] categories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(14916));
                categories[StateCodes.GetConstant(14920)] = (BuiltInCategory)StateCodes.GetConstant(14924);
                categories[StateCodes.GetConstant(14928)] = (BuiltInCategory)StateCodes.GetConstant(14932);
                return Sequences.IsAnyOf<BuiltInCategory>(category, categories);
            }
        }

        public bool IsMultiLevelCategory
        {
            get
            {
                BuiltInCategory category = ConnectorFilters.GetCategory(StaticHolder0246.Invoke(this));
                BuiltInCategory[] categories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(14936));
                categories[StateCodes.GetConstant(14940)] = (BuiltInCategory)StateCodes.GetConstant(14944);
                categories[StateCodes.GetConstant(14948)] = (BuiltInCategory)StateCodes.GetConstant(14952);
                return Sequences.IsAnyOf<BuiltInCategory>(category, categories);
            }
        }

        public bool IsLevelAndOffsetReadOnly { get; set; }

        void UpdateLevelAndOffset(alleBex.Core.Revit.AssignLevel.AssignLevelSelectionOptions selectionOption)
        {
            // Nothing is written when the holder flag is set, no element is held, or the element
            // lacks a usable level parameter.
            if (SharedInstanceHolder21.Invoke(this) || StaticHolder0246.Invoke(this) == null || !HasLevelParameter)
            {
                return;
            }
            System.ValueTuple<Autodesk.Revit.DB.Level, double> item;
            if ((int)selectionOption == StateCodes.GetConstant(14964))
            {
                // Ascending order plus LastOrDefault returns the largest value that passes
                // MatchesOffset: for values 0, 3 and 6 with only 0 and 3 passing, the pair for 3
                // is chosen. When none pass, DefaultIfEmpty yields a pair with a null level.
                item = SharedInstanceHolder016.Call(Garnet2.Invoke()).OrderBy((System.ValueTuple<Autodesk.Revit.DB.Level, double> levelOffset) => levelOffset.Item2).Where(new System.Func<System.ValueTuple<Autodesk.Revit.DB.Level, double>, bool>(MatchesOffset)).DefaultIfEmpty(new System.ValueTuple<Autodesk.Revit.DB.Level, double>(null, StateCodes.GetDouble(14968))).LastOrDefault();
                if (item.Item1 == null)
                {
                    // Falls back to the pair with the smallest value; First needs the list to hold
                    // at least one pair.
                    item = SharedInstanceHolder016.Call(Garnet2.Invoke()).OrderBy((System.ValueTuple<Autodesk.Revit.DB.Level, double> levelOffset) => levelOffset.Item2).First();
                }
                AzureLantern.Invoke(this, item.Item1);
            }
            // The stored offset is recomputed as the combined value minus a value taken from the
            // current level.
            SelfInstanceHolder048.Invoke(this, StaticHolder0094.Invoke(this) - InstanceHolder1063.Call(StaticHolder0326.Invoke(this)));
            if (!IsExcluded)
            {
                InstanceHolder0458.Call(CamelCaseNaming.Call(StaticHolder0246.Invoke(this), StaticHolder0176.Invoke(this)), ConstantHolder632.Call(StaticHolder0326.Invoke(this)));
            }
            // Only a stored offset equal to this exact constant, on a transformable category, sets
            // the flag and replaces the offset.
            if (Ingot.Invoke(this) == StateCodes.GetDouble(14976))
            {
                if (IsTransformableCategory)
                {
                    SelfInstanceHolder1154.Invoke(this, StateCodes.GetConstant(14984) != 0);
                    SelfInstanceHolder048.Invoke(this, StateCodes.GetDouble(14988));
                }
            }
            double currentOffset = SingletonHolder01210.Call(CamelCaseNaming.Call(StaticHolder0246.Invoke(this), TokenParser.Invoke(this)));
            double targetOffset = Ingot.Invoke(this);
            double? tolerance = default;
            NullableDoubleResetter.ResetNullableDouble(ref tolerance);
            // The parameter is written only when the current and target offsets differ beyond the
            // tolerance, which avoids setting an unchanged value.
            if (!DoubleTolerance.AreEqual(currentOffset, targetOffset, tolerance))
            {
                ParameterDoubleSetter.Call(CamelCaseNaming.Call(StaticHolder0246.Invoke(this), TokenParser.Invoke(this)), Ingot.Invoke(this));
            }
        }

        bool MatchesOffset(System.ValueTuple<Autodesk.Revit.DB.Level, double> levelOffset)
        {
            // Maps the comparison of the pair's value with the combined value to 1 or 0 and checks
            // that against a constant, so which side of the comparison matches depends on that
            // constant.
            return (!(levelOffset.Item2 <= StaticHolder0094.Invoke(this)) ? 1 : 0) == StateCodes.GetConstant(14996);
        }
    }
}
