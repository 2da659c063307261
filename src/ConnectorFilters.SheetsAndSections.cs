/*
 * Extends the partial ConnectorFilters class with helpers for sheets, connector profiles, text
 * scanning and section views. AddScheduleInstancesToSheet builds a list of ids from a sheet and
 * pairs it with a lazily built query of the ScheduleSheetInstance elements it collects, then hands
 * the sheet-derived values to two further calls in a fixed order. ResolvePartCutType maps the
 * first end connector's profile to a PartCutType. TryFindEndMarker walks a string from a start
 * index, and CreateSectionView builds a transform from an origin and two basis vectors. The nested
 * DelegateCache holds static delegate slots that callers fill on first use, with a shared Instance
 * whose methods are the delegate targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Document = Autodesk.Revit.DB.Document;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Extension method on ViewSheet. The sheet is kept in a SheetContext so that
        /// context.GetSheetId can be used as the projection for the sheet's ids. A null sheet
        /// returns before any work is done.
        /// </summary>
        public static void AddScheduleInstancesToSheet(this ViewSheet sheet)
        {
            var context = new SheetContext();
            context.Sheet = sheet;
            // The check is on context.Sheet, which was just assigned from the argument, so it
            // tests the caller's sheet.
            if (context.Sheet == null) return;
            // ToList materialises the projected ids once, so the later calls that receive sheetIds
            // all get the same concrete list.
            var sheetIds = SelfInstanceHolder008
                .Invoke(context.Sheet)
                .Select(new Func<ElementId, ElementId>(context.GetSheetId))
                .ToList();

            // Select is deferred, so this query does not run here. It runs only when something
            // enumerates scheduleInstanceIds, which first happens inside the IdCollectionHolder
            // call below. OfType drops every result that is not a ScheduleSheetInstance before the
            // projection.
            var scheduleInstanceIds = Holder20
                .Invoke(
                    InstanceHolder464.Create(
                        StateHolder39.Create(
                            SelfHolder0342.Invoke(
                                context.Sheet),
                        AssemblyLookup.Create(
                            ScheduleSheetInstanceTypeRef.GetTypeHandle())),
                    StaticHolder983.Create(
                        ConstantHolder632.Invoke(
                            context.Sheet))))
                .OfType<ScheduleSheetInstance>()
                .Select(DelegateCache.ScheduleSheetToId
                    ?? (DelegateCache.ScheduleSheetToId = DelegateCache.Instance.GetSheetInstanceId));
            // Receives the materialised sheet ids together with the still-lazy schedule instance
            // query.
            IdCollectionHolder.Invoke(sheetIds,
                scheduleInstanceIds);

            // Runs after the IdCollectionHolder call, so sheetIds reaches StaticHolder1062 in
            // whatever state that call leaves it. SelfHolder0342 is applied to the sheet again, as
            // in the query above.
            StaticHolder1062
                .Invoke(
                    SelfHolder0342.Invoke(
                        context.Sheet),
                    sheetIds);
            // Uses the same two sheet-derived values, SelfHolder0342 and ConstantHolder632 of the
            // sheet, that were used to build the collection query.
            LocalProbe
                .Invoke(
                    SelfHolder0342.Invoke(
                        context.Sheet),
                    ConstantHolder632.Invoke(
                        context.Sheet));
        }

        /// <summary>
        /// Composes three calls inside out: CedarGate.Create, then DriftPacket, then
        /// SelfHolder0523, whose int is returned as is.
        /// </summary>
        internal static int GetItemCount()
        {
            return SelfHolder0523.Invoke(DriftPacket.Invoke(CedarGate.Create()));
        }

        /// <summary>
        /// The context is passed by ref but only context.Element is read. Only the first end
        /// connector affects the result.
        /// </summary>
        private static PartCutType ResolvePartCutType(
            ref PartCutContext context)
        {

            // End connectors are looked up against ViewCache.View, so the result depends on that
            // shared static view being set.
            TryGetEndConnectors(context.Element, out var firstConnector, out var secondConnector, ViewCache.View);
            // When no first connector is found, a fixed constant stands in for the profile value,
            // and the comparisons below decide the result from it.
            var profileType = firstConnector != null ? (int)SingletonHolder1113.Invoke(firstConnector) : StateCodes.GetConstant(84916);
            // The profile is tested against Rectangular, then Round, then Oval, and each match
            // selects its own PartCutType constant. Any other value, including the fallback when
            // it matches none of the three, takes the last constant.
            return profileType == (int)ConnectorProfileType.Rectangular
                ? (PartCutType)StateCodes.GetConstant(84920)
                : profileType == (int)ConnectorProfileType.Round ? (PartCutType)StateCodes.GetConstant(84924) :
                profileType == (int)ConnectorProfileType.Oval ? (PartCutType)StateCodes.GetConstant(84928) : (PartCutType)StateCodes.GetConstant(84932);
        }

        /// <summary>
        /// startIndex is a value parameter, so advancing it in the loop does not change the
        /// caller's index. endIndex is set only on the branch that finds the second marker value.
        /// On the other paths it keeps its initial constant.
        /// </summary>
        internal static bool TryFindEndMarker(string text,
            int startIndex, out int endIndex)
        {
            // The out parameter must be assigned on every path, so it gets this initial value
            // before the scan.
            endIndex = StateCodes.GetConstant(84936);
            // Scanning starts at an offset from startIndex and moves by a fixed step. It stops
            // once the index reaches the value StaticHolder305 returns for the text.
            for (startIndex += StateCodes.GetConstant(84940);
                 startIndex < StaticHolder305.Invoke(text);
                 startIndex += StateCodes.GetConstant(84964))
            {
                var b = ItemIndexChecker.Invoke(text, startIndex);
                // The first marker value ends the scan at once with its own result and leaves
                // endIndex at its initial value.
                if (b == StateCodes.GetConstant(84944))
                {
                    return StateCodes.GetConstant(84960) != 0;
                }
                if (b == StateCodes.GetConstant(84948))
                {
                    // endIndex is reported relative to the matching position, offset by a
                    // constant.
                    endIndex = startIndex + StateCodes.GetConstant(84952);
                    return StateCodes.GetConstant(84956) != 0;
                }
            }
            // Reached when the loop runs off the end of the text without meeting either marker
            // value.
            return StateCodes.GetConstant(84968) != 0;
        }

        /// <summary>
        /// The context is taken by ref but only its document and familyType are read. Origin and
        /// the two basis vectors are applied to the transform in that order before it is attached
        /// to the box.
        /// </summary>
        private static ViewSection CreateSectionView(XYZ origin, XYZ basisX, XYZ basisY, ref
            ViewSectionContext context)
        {
            // The transform is seeded from a value built from three constants plus a fourth
            // constant, and then changed in place by the three calls that follow.
            var transform = SingletonHolder0714.Create(
                SharedInstanceHolder69.Create(StateCodes.GetDouble(84972), StateCodes.GetDouble(84980), StateCodes.GetDouble(84988)),
                StateCodes.GetDouble(84996));
            TypeHolder051
                .Invoke(transform, origin);
            Holder0724.Invoke(transform,
                basisX);
            StateHolder57.Invoke(transform,
                basisY);
            // The object from SelfHolder024.Create receives the transform and becomes the third
            // argument of the creation call.
            var id = SelfHolder024.Create();
            BoxTransformHolder.Invoke(id, transform);
            var sectionBox = id;
            // ConstantHolder632 is the same helper that AddScheduleInstancesToSheet applies to the
            // sheet. Here it is applied to the family type.
            return InstanceHolder0598.Create(context.document,
                ConstantHolder632.Invoke(context.familyType),
                sectionBox);
        }

        [Serializable]
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Each static slot starts null and is filled by its caller with the ??-assignment
            /// pattern shown in AddScheduleInstancesToSheet. The slots are shared by every caller
            /// in the process.
            /// </summary>
            public static Func<BuiltInCategory, ElementCategoryFilter> CategoryFilterByBuiltIn;
            public static Func<Type, ElementClassFilter> ClassFilterByType;
            public static Func<Connector, bool> ConnectorIsPrimary;
            public static Func<Connector, bool> ConnectorIsSecondary;
            public static Func<RevitLinkInstance, ValueTuple<RevitLinkInstance, Document>> LinkInstanceToTuple;
            public static Func<ValueTuple<RevitLinkInstance, Document>, bool> LinkTupleHasDocument;
            public static Func<ValueTuple<RevitLinkInstance, Document>, string> LinkTupleDocumentName;
            public static Func<ValueTuple<RevitLinkInstance, Document>, string> LinkTupleTitle;
            public static Func<ValueTuple<RevitLinkInstance, Document>, ValueTuple<RevitLinkInstance, Document>> LinkTupleIdentity;
            public static Func<RevitLinkInstance, string> LinkInstanceName;
            public static Func<FamilySymbol, Family> SymbolToFamily;
            public static Func<Family, ElementId> FamilyToId;
            public static Func<Family, IEnumerable<ElementId>> FamilyToTypeIds;
            public static Func<Level, double> LevelToElevation;
            public static Func<Level, int, ValueTuple<Level, int>> LevelIndexToTuple;
            public static Func<View3D, bool> View3DHasFlag;
            public static Func<UIView, ElementId> UIViewToViewId;
            public static Func<Element, bool> ElementIsValid;
            public static Func<FillPatternElement, bool> FillPatternIsSolid;
            public static Func<FillPatternElement, bool> FillPatternIsDrafting;
            public static Func<FillPatternElement, string> FillPatternName;
            public static Func<string, string> StringToTrimmed;
            public static Func<ValueTuple<string, GraphicsStyle>, bool> NamedStyleMatches;
            public static Func<ValueTuple<string, GraphicsStyle>, string> NamedStyleName;
            public static Func<ValueTuple<string, GraphicsStyle>, ElementId> NamedStyleId;
            public static Func<DimensionType, bool> DimensionTypeIsValid;
            public static Func<Element, bool> ElementIsNotNull;
            public static Func<string, string> StringNormalizer;
            public static Func<FamilySymbol, Family> SymbolToFamilyAlt;
            public static Func<IGrouping<Family, FamilySymbol>, string> FamilyGroupToName;
            public static Func<FamilySymbol, string> FamilySymbolNameSelector;
            public static Func<string, string> NameKeySelector;
            public static Func<IGrouping<Family, FamilySymbol>, string[]> FamilyGroupToNames;
            public static Func<Element, ElementId> ElementToId;
            public static Func<Connector, int> ConnectorToInt;
            public static Func<Connector, bool> ConnectorIsFree;
            public static Func<Connector, Element> ConnectorToElement;
            public static Func<Element, bool> ElementIsMatch;
            public static Func<Element, IEnumerable<ElementId>> ElementToIds;
            public static Func<NumberedObject, int> ObjectToInt;
            public static Func<Element, IEnumerable<Element>> ElementToChildren;
            public static Func<Element, IEnumerable<Element>> ElementToDependents;
            public static Func<Element, IEnumerable<Element>> ElementToHosted;
            public static Func<Connector, int> ConnectorToIndex;
            public static Func<Connector, int> ConnectorToRank;
            public static Func<KeyValuePair<string, ConduitSizes>, IEnumerable<ConduitSize>> ConduitSizesToItems;
            public static Func<Connector, bool> ConnectorIsInsulated;
            public static Func<Connector, bool> ConnectorIsEnabled;
            public static Func<Connector, bool> ConnectorIsRoot;
            public static Func<Connector, bool> ConnectorIsBranch;
            public static Func<Connector, bool> ConnectorIsTerminal;
            public static Func<Connector, bool> ConnectorIsOriented;
            public static Func<Connector, int> ConnectorToCode;
            public static Func<Connector, bool> ConnectorIsEmbedded;
            public static Func<IList<Connector>, bool> ConnectorListHasPair;
            public static Func<Connector, bool> ConnectorIsCapped;
            public static Func<Connector, bool> ConnectorIsShared;
            public static Func<Line, bool> LineIsVertical;
            public static Func<Line, double> LineLength;
            public static Func<FabricationService, int> FabricationServiceToInt;
            public static Func<FabricationService, string> FabricationServiceToName;
            public static Func<int, int> IntIdentity;
            public static Func<ValueTuple<int, int, FabricationServiceButton>, FabricationServiceButton> ButtonTupleToButton;
            public static Func<FabricationServiceButton, bool> ButtonIsVisible;
            public static Func<ValueTuple<int, int, FabricationServiceButton>, FabricationServiceButton> ButtonTupleToButtonAlt;
            public static Func<FabricationServiceButton, bool> ButtonIsEnabled;
            public static Func<ValueTuple<FabricationServiceButton, int>, bool> ButtonIndexMatch;
            public static Func<FabricationAncillaryUsage, bool> AncillaryUsageIsActive;
            public static Func<FabricationAncillaryUsage, double> AncillaryUsageLength;
            public static Func<XYZ, double> XyzToX;
            public static Func<XYZ, double> XyzToY;
            public static Func<XYZ, double> XyzToZ;
            public static Func<ElementGeometry, IEnumerable<XYZ>> XyzListToPoints;
            public static Func<XYZ, double> XyzToLength;
            public static Func<XYZ, double> XyzToAngle;
            public static Func<XYZ, double> XyzToDistance;
            public static Func<XYZ, double> XyzToWeight;
            public static Func<XYZ, double> XyzToOffset;
            public static Func<XYZ, double> XyzToScale;
            public static Func<UV, double> UvToU;
            public static Func<UV, double> UvToV;
            public static Func<Category, bool> CategoryIsVisible;
            public static Func<Category, BuiltInCategory> CategoryToBuiltIn;
            public static Func<Category, Category> CategoryToParent;
            public static Func<Category, BuiltInCategory> CategoryToBuiltInAlt;
            public static Func<BuiltInCategory, ElementCategoryFilter> BuiltInToCategoryFilter;
            public static Func<string, string> StringToKey;
            public static Func<Parameter, ElementId> ParameterToId;
            public static Func<FilteredElementCollector, FilteredElementCollector> CollectorToCollector;
            public static Func<FilteredElementCollector, FilteredElementCollector> CollectorToCollectorAlt;
            public static Func<IEnumerable<ElementId>, IEnumerable<ElementId>> IdsToIds;
            public static Func<SelectableItem, bool> ItemIsSelected;
            public static Func<Definition, bool> DefinitionIsValid;
            public static Func<SelectableItem, bool> ItemIsLocked;
            public static Func<SelectableItem, string> ItemToName;
            public static Func<SelectableItem, bool> ItemIsHidden;
            public static Func<Category, bool> CategoryIsIncluded;
            public static Func<string, bool> StringIsMatch;
            public static Func<string, string> StringToUpper;
            public static Func<Parameter, bool> ParameterIsReadOnly;
            public static Func<string, bool> StringIsEmpty;
            public static Func<ValueTuple<string, string>, string> PairToFirst;
            public static Func<ValueTuple<string, string>, string> PairToSecond;
            public static Func<IGrouping<string, ValueTuple<string, string>>, ValueTuple<string, string>> GroupToPair;
            public static Func<FillPatternElement, bool> FillPatternIsValid;
            public static Func<ViewFamilyType, bool> ViewFamilyTypeIsValid;
            public static Func<ScheduleField, bool> ScheduleFieldIsVisible;
            public static Func<ScheduleField, bool> ScheduleFieldIsHidden;
            public static Func<ScheduleField, ElementId> ScheduleFieldToId;
            public static Func<ScheduleField, ScheduleField> ScheduleFieldIdentity;
            /// <summary>
            /// Filled in AddScheduleInstancesToSheet with Instance.GetSheetInstanceId.
            /// </summary>
            public static Func<ScheduleSheetInstance, ElementId> ScheduleSheetToId;
            /// <summary>
            /// The single receiver for method-group delegates, so a delegate stored in a slot stays
            /// bound to this object.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// Its signature matches CategoryFilterByBuiltIn, so it can be stored there as a
            /// method-group delegate.
            /// </summary>
            internal ElementCategoryFilter CreateCategoryFilter(BuiltInCategory category)
            {
                return Tokenizer.Create(category);
            }

            /// <summary>
            /// Its signature matches ClassFilterByType and simply forwards the type to
            /// InstanceHolder03511.Create.
            /// </summary>
            internal ElementClassFilter CreateClassFilter(Type type)
            {
                return InstanceHolder03511.Create(type);
            }

            internal bool IsSpecificConnectorType(Connector connector)
            {
                // The equality test becomes 1 or 0 and is then compared with a second constant.
                // For example, when MechanicalZoneCache returns the first constant, the left side
                // is 1, and the method returns whether 1 equals the second constant.
                return ((int)MechanicalZoneCache.Invoke(connector) == StateCodes.GetConstant(137644) ? 1 : 0) == StateCodes.GetConstant(137648);
            }

            internal bool HasConnectedFlag(Connector connector)
            {
                // Uses the same 1-or-0 pattern: the result of IsOwnerSupported on the connector's
                // owner is turned into an int and compared with a constant.
                return (ConnectorFilters.IsOwnerSupported(ConnectorOwner.Invoke(connector)) ? 1 : 0) == StateCodes.GetConstant(137652);
            }
        }
    }
}
