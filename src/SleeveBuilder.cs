/*
 * Provides the element, symbol, level and sleeve selectors that SleeveBuilder's queries use, as
 * methods on one shared DelegateCache object with static fields that hold delegates. Several of
 * these methods create a delegate bound to DelegateCache.Instance on first use, store it in the
 * matching static field and reuse it after that. Sleeves are grouped in two stages:
 * GroupByElementId groups one entry's sleeves by a key built from each sleeve normal, then
 * SplitGroups passes each of those groups through GroupByKey, which regroups them by placement
 * definition name. The small private classes at the end each hold the values that one predicate or
 * action reads when it is called later.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        /// <summary>
        /// The static delegate fields start out null, and some of the methods below fill them in on
        /// first use. Because the fields are static, every caller shares one cached delegate per
        /// field, and each of those delegates is bound to Instance.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Func<string, double?> ParseDoubleOrNull;
            public static Func<double?, bool> HasValue;
            public static Func<double?, double> GetValueOrZero;
            public static Func<double, double> ScaleDouble;
            public static Func<Family, IEnumerable<Element>> FamilyElementsSelector;
            public static Func<FamilySymbol, string> SymbolNameSelector;
            public static Func<IGrouping<string, FamilySymbol>, string> GroupFamilyNameSelector;
            public static Func<FamilySymbol, string> SymbolNameGetter;
            public static Func<string, string> NormalizeStringGetter;
            public static Func<IGrouping<string, FamilySymbol>, string[]> GroupSymbolNamesSelector;
            public static Func<SleeveOpening, bool> EntryMatcher;
            public static Predicate<Element> IsPlaceablePredicate;
            public static Predicate<Element> IsSleevePredicate;
            public static Func<Element, bool> IsFamilyInstance;
            public static Predicate<Element> HasTypeMarkPredicate;
            public static Func<Reference, XYZ, bool> IsNearPoint;
            public static Func<(RevitLinkInstance, ElementId), Element> ResolveLinkedElement;
            public static Func<string, string> NormalizeName;
            public static Func<IGrouping<string, string>, string> GroupKeyLabel;
            public static Func<Element, Level> GetLevel;
            public static Func<Level, bool> IsValidLevel;
            public static Func<Level, ElementId> GetLevelId;
            public static Func<Level, double> GetLevelElevation;
            public static Func<Sleeve, ElementId> GetSleeveElementIdSelector;
            public static Func<Sleeve, string> GetSleeveNameSelector;
            public static Func<KeyValuePair<ElementId, Sleeve[]>, Dictionary<string, Sleeve[]>> GroupByElementIdSelector;
            public static Func<Sleeve, string> GetSleeveKeySelector;
            public static Func<KeyValuePair<string, Sleeve[]>, Dictionary<string, Sleeve[]>> GroupByKeySelector;
            public static Func<Dictionary<string, Sleeve[]>, IEnumerable<Dictionary<string, Sleeve[]>>> SplitGroupsSelector;
            public static Func<IEnumerable<Dictionary<string, Sleeve[]>>, IEnumerable<Dictionary<string, Sleeve[]>>> PassThroughGroupsSelector;
            public static Func<Dictionary<string, Sleeve[]>, IEnumerable<KeyValuePair<string, Sleeve[]>>> ToEntriesSelector;
            public static Func<Solid, IEnumerable<PlanarFace>> GetPlanarFacesSelector;
            public static Func<Sleeve, double> GetSleeveDiameterSelector;
            public static Func<Sleeve, Element> GetSleeveHostSelector;
            public static Func<XYZ, double> ToHeightSelector;
            public static Func<XYZ, double> ToDistanceSelector;
            public static Func<XYZ, XYZ> NormalizeDirectionSelector;
            /// <summary>
            /// Assigned once during type initialisation from StateHolder54, and every delegate
            /// created lazily below is bound to this object rather than to the caller.
            /// </summary>
            public static readonly DelegateCache Instance = StateHolder54.Invoke();

            /// <summary>
            /// The parse style and format provider both come from outside this method, and value is
            /// written through ref only when parsing succeeds.
            /// </summary>
            internal double? TryParseDouble(string text)
            {
                double value = default;
                double? result = default;
                if (!DocumentNodeCache.Invoke(text, (NumberStyles)StateCodes.GetConstant(118852), SingletonHolder1227.Invoke(), ref value))
                {
                    // On failure result goes through the resetter before it is returned, so
                    // callers get an empty double? instead of a partial value.
                    NullableDoubleResetter.ResetNullableDouble(ref result);
                    return result;
                }
                return new double?(value);
            }

            internal bool IsSet(double? value)
            {
                return InstanceHolder72.Invoke(ref value);
            }

            /// <summary>
            /// The raw value from StaticHolder374 is divided by a fixed divisor read from
            /// StateCodes, so any change of scale depends on that constant.
            /// </summary>
            internal double ToDisplayUnit(double? value)
            {
                return StaticHolder374.Invoke(ref value) / StateCodes.GetDouble(118856);
            }

            internal double PassThroughDouble(double value)
            {
                return value;
            }

            internal IEnumerable<Element> GetFamilyElements(Family family)
            {
                return ConnectorFilters.CollectElements(SingletonHolder0403.Apply(family), ActiveDocumentContext.ActiveDocument);
            }

            internal string GetSymbolName(FamilySymbol symbol)
            {
                return StateHolder013.Apply(symbol);
            }

            internal string GetGroupFamilyName(IGrouping<string, FamilySymbol> group)
            {
                return SelfInstanceHolder13.Apply(group);
            }

            /// <summary>
            /// On the first call the name selector is created, bound to Instance and stored in
            /// SymbolNameGetter, and later calls reuse it. Names are ordered by the string itself
            /// through PassThroughString with OrderBy's default comparer, so for a group with
            /// symbols "B" and "A" the result is ["A", "B"].
            /// </summary>
            internal string[] GetGroupSymbolNames(IGrouping<string, FamilySymbol> group)
            {
                Func<FamilySymbol, string> selector = SymbolNameGetter;
                if (selector == null)
                {
                    selector = new Func<FamilySymbol, string>(Instance.GetSymbolNameValue);
                    SymbolNameGetter = selector;
                }
                return group
                    .Select(selector)
                    .OrderBy(NormalizeStringGetter ?? (NormalizeStringGetter = new Func<string, string>(Instance.PassThroughString)))
                    .ToArray();
            }

            internal string GetSymbolNameValue(FamilySymbol symbol)
            {
                return SingletonHolder01612.Apply(symbol);
            }

            internal string PassThroughString(string text)
            {
                return text;
            }

            internal bool MatchesEntry(SleeveOpening placement)
            {
                return GridDatumCache.Apply(placement);
            }

            /// <summary>
            /// Non-family-instance elements do not reach the symbol test, and their result comes
            /// only from whether a StateCodes constant is non-zero.
            /// </summary>
            internal bool IsFamilyInstanceWithSymbol(Element element)
            {
                FamilyInstance instance = FamilyInstanceCastHelper.AsFamilyInstance(element);
                if (instance != null)
                {
                    return SleeveBuilder.MatchesSleeveSymbol(StateHolder1152.Apply(instance));
                }
                return StateCodes.GetConstant(118864) != 0;
            }

            internal bool IsPlaceable(Element element)
            {
                return ConnectorFilters.IsConnectable(element);
            }

            /// <summary>
            /// Gives the same answer as IsPlaceable for every element, because it forwards to it
            /// directly.
            /// </summary>
            internal bool PassesFilter(Element element)
            {
                return IsPlaceable(element);
            }

            /// <summary>
            /// The element argument is not read, and the result depends only on whether the
            /// StateCodes constant is non-zero.
            /// </summary>
            internal bool IsSleeveElement(Element element)
            {
                return StateCodes.GetConstant(118868) != 0;
            }

            /// <summary>
            /// As with IsSleeveElement, the element is not inspected, and a StateCodes constant
            /// alone fixes the answer.
            /// </summary>
            internal bool HasTypeMark(Element element)
            {
                return StateCodes.GetConstant(118872) != 0;
            }

            /// <summary>
            /// Neither reference nor point is read, so the result is the same for every pair.
            /// </summary>
            internal bool IsNearPointCheck(Reference reference, XYZ point)
            {
                return StateCodes.GetConstant(118876) != 0;
            }

            /// <summary>
            /// The link instance is passed through Zephyr3 first, and ReminderService then combines
            /// that result with the ElementId from the tuple.
            /// </summary>
            internal Element ResolveLinkedElementValue((RevitLinkInstance, ElementId) link)
            {
                return ReminderService.Apply(Zephyr3.Apply(link.Item1), link.Item2);
            }

            internal string PassThroughName(string name)
            {
                return name;
            }

            /// <summary>
            /// The label is built from a resource format string, a value taken from the group and
            /// the number of items, and group.Count() enumerates the whole group.
            /// </summary>
            internal string GetGroupLabel(IGrouping<string, string> group)
            {
                return MessageFormatter2.Invoke(ResourceStrings.GetString(48878), StaticHolder1145.Apply(group), group.Count());
            }

            internal Level GetElementLevel(Element element)
            {
                return ConnectorFilters.GetLevel(element);
            }

            internal bool IsValidLevelCheck(Level level)
            {
                return ConnectorFilters.IsValidLevel(level);
            }

            internal ElementId GetLevelIdValue(Level level)
            {
                return ConstantHolder632.Apply(level);
            }

            internal double GetLevelElevationValue(Level level)
            {
                return InstanceHolder1063.Apply(level);
            }

            /// <summary>
            /// When the resolved host is null, or its id comes back null, the id from
            /// SelfInstanceHolder92 is used instead, so sleeves without a usable host all share
            /// that fallback id.
            /// </summary>
            internal ElementId GetSleeveElementId(Sleeve sleeve)
            {
                Element host = LinkedElementResolver.Apply(Holder0924.Apply(sleeve));
                ElementId id = host == null ? null : ConstantHolder632.Invoke(host);
                if (id == null)
                {
                    id = SelfInstanceHolder92.Invoke();
                }
                return id;
            }

            /// <summary>
            /// The entry's sleeves are grouped by the direction key from
            /// FormatDirectionKey(sleeve.SleeveNormal), even though the cached selector field is
            /// named GetSleeveNameSelector. Sleeves with the same normal key end up in the same
            /// array.
            /// </summary>
            internal Dictionary<string, Sleeve[]> GroupByElementId(KeyValuePair<ElementId, Sleeve[]> entry)
            {
                Sleeve[] sleeves = SelfInstanceHolder272.Invoke(ref entry);
                Func<Sleeve, string> keySelector = GetSleeveNameSelector;
                if (keySelector == null)
                {
                    keySelector = new Func<Sleeve, string>(Instance.GetSleeveKeyByElement);
                    GetSleeveNameSelector = keySelector;
                }
                return Sequences.ToGroupedDictionary<Sleeve, string>(sleeves, keySelector);
            }

            internal string GetSleeveKeyByElement(Sleeve sleeve)
            {
                return SleeveBuilder.FormatDirectionKey(sleeve.SleeveNormal);
            }

            /// <summary>
            /// The Select is deferred, so GroupByKey runs only when the result is enumerated and
            /// runs again on each enumeration. Each direction group becomes its own dictionary
            /// keyed by definition name.
            /// </summary>
            internal IEnumerable<Dictionary<string, Sleeve[]>> SplitGroups(Dictionary<string, Sleeve[]> groups)
            {
                return groups.Select(GroupByKeySelector ?? (GroupByKeySelector = new Func<KeyValuePair<string, Sleeve[]>, Dictionary<string, Sleeve[]>>(Instance.GroupByKey)));
            }

            /// <summary>
            /// This is the second grouping level, applied to the sleeves of one direction group.
            /// Its key selector is cached in GetSleeveKeySelector.
            /// </summary>
            internal Dictionary<string, Sleeve[]> GroupByKey(KeyValuePair<string, Sleeve[]> entry)
            {
                Sleeve[] sleeves = DiagnosticsLog.Invoke(ref entry);
                Func<Sleeve, string> keySelector = GetSleeveKeySelector;
                if (keySelector == null)
                {
                    keySelector = new Func<Sleeve, string>(Instance.GetSleeveDefinitionName);
                    GetSleeveKeySelector = keySelector;
                }
                return Sequences.ToGroupedDictionary<Sleeve, string>(sleeves, keySelector);
            }

            /// <summary>
            /// A missing definition and a null name both map to "", so all such sleeves fall into
            /// one shared group under the empty key.
            /// </summary>
            internal string GetSleeveDefinitionName(Sleeve sleeve)
            {
                SleevePlacementDefinition definition = SingletonHolder0838.Apply(sleeve);
                string name = definition == null ? null : SentinelType84.Invoke(definition);
                if (name == null)
                {
                    name = "";
                }
                return name;
            }

            internal IEnumerable<Dictionary<string, Sleeve[]>> PassThroughGroups(IEnumerable<Dictionary<string, Sleeve[]>> groups)
            {
                return groups;
            }

            /// <summary>
            /// The dictionary is returned as its own key-value sequence without copying, so later
            /// changes to it show through.
            /// </summary>
            internal IEnumerable<KeyValuePair<string, Sleeve[]>> ToEntries(Dictionary<string, Sleeve[]> groups)
            {
                return groups;
            }

            /// <summary>
            /// OfType keeps only planar faces and skips all other face kinds without raising an
            /// error.
            /// </summary>
            internal IEnumerable<PlanarFace> GetPlanarFaces(Solid solid)
            {
                return Strait.Apply(solid).OfType<PlanarFace>();
            }

            /// <summary>
            /// When the sleeve has no geometry object, a fixed double from StateCodes is returned
            /// in place of a measured diameter.
            /// </summary>
            internal double GetSleeveDiameter(Sleeve sleeve)
            {
                SleeveEnumerator geometry = SharedHolder032.Apply(sleeve);
                if (geometry == null)
                {
                    return StateCodes.GetDouble(118880);
                }
                return StaticHolder0611.Invoke(geometry);
            }

            internal Element GetSleeveHost(Sleeve sleeve)
            {
                return sleeve.HostElement;
            }

            internal double ToHeight(XYZ point)
            {
                return SelfHolder0283.Apply(point);
            }

            internal double ToDistance(XYZ point)
            {
                return InstanceHolder0939.Apply(point);
            }

            internal XYZ NormalizeDirection(XYZ direction)
            {
                return GeoCoder.Invoke(direction);
            }
        }

        /// <summary>
        /// Holds the threshold that IsAtOrAboveThreshold compares against, and the creator must set
        /// it before the predicate is used.
        /// </summary>
        private sealed class ThresholdFilter
        {
            public double threshold;

            internal bool IsAtOrAboveThreshold(double value)
            {
                // The comparison produces 0 when value >= threshold and 1 otherwise, and that code
                // is then compared with a StateCodes constant. With threshold 2.0, value 3.0 gives
                // 0 and value 1.0 gives 1, and which of these counts as true depends on the
                // constant.
                return (value >= threshold ? 0 : 1) == StateCodes.GetConstant(118888);
            }
        }

        private sealed class SymbolSelector
        {
            public bool useAlternateName;

            /// <summary>
            /// The flag chooses the test: false uses MatchesPrimarySymbol and true uses
            /// MatchesSleeveSymbol.
            /// </summary>
            internal bool SelectSymbolName(FamilySymbol symbol)
            {
                if (!useAlternateName)
                {
                    return SleeveBuilder.MatchesPrimarySymbol(symbol);
                }
                return SleeveBuilder.MatchesSleeveSymbol(symbol);
            }
        }

        /// <summary>
        /// All input fields must be set before CreateSymbolInstance is called, and the call's
        /// result is written back into symbol.
        /// </summary>
        private sealed class PlacementContext
        {
            public FamilySymbol symbol;
            public Document document;
            public string sleeveName;
            public string levelName;
            public string familyName;
            public SymbolPlacement placement;

            /// <summary>
            /// Each call overwrites symbol with whatever FindSymbol returns for the current
            /// document, names and placement.
            /// </summary>
            internal void CreateSymbolInstance()
            {
                symbol = ConnectorFilters.FindSymbol(document, sleeveName, levelName, familyName, placement);
            }
        }

        private sealed class ElementFilter2
        {
            public Func<Element, bool> predicate;

            /// <summary>
            /// The stored predicate and the element are both handed to SelfInstanceHolder1033,
            /// which decides the result.
            /// </summary>
            internal bool Matches(Element element)
            {
                return SelfInstanceHolder1033.Apply(predicate, element);
            }
        }
    }
}
