/*
 * Resizes connectors on a group of picked elements so that those sized like a chosen source
 * connector take the size of a chosen target connector. ExecuteCommand calls TrySelectConnectors,
 * which picks the elements, builds a record of each element's open connectors with
 * BuildItemRecords, then asks for the source and first target connector. Each accepted target goes
 * to ApplyChanges, which resizes every matching connector in one transaction. Another target is
 * then requested, so the user can keep resizing the same group until a pick is cancelled or
 * rejected. Nested helper classes hold the state used by the LINQ delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
namespace alleBex
{
    [Transaction(mode: TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class CalculateGroupLoads : ExternalCommandBase
    {
        /// <summary>
        /// Static, so the help link is shared by every instance of the command.
        /// </summary>
        private static string helpLinkUrl;
        protected override string ButtonText => SelfHolder0502.Get();
        /// <summary>
        /// TryPickTargetConnector uses this to accept or reject a picked target against the source;
        /// this command keeps the base class's default rule.
        /// </summary>
        protected override bool ConnectorsMatch(Connector firstConnector, Connector secondConnector)
            => ExternalCommandBase.DefaultConnectorsMatch(firstConnector, secondConnector);
        public override string ToolTip => SingletonHolder0642.Get();
        protected override string CommandTitle => ResourceStrings.GetString(154271);
        internal static string HelpLinkUrl
        {
            get => helpLinkUrl;
            set => helpLinkUrl = value;
        }
        public CalculateGroupLoads() { }
        public override string CommandName
            => CommandNames.Get();
        public override System.IO.Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(154304));
        /// <summary>
        /// Runs the three picks in order: the element group, the source connector from that group's
        /// open connectors, and the first target connector. It returns false as soon as any step
        /// fails, leaving the later out values null.
        /// </summary>
        private bool TrySelectConnectors(UIDocument uiDocument, out Connector sourceConnector, out Connector targetConnector,
            out HashSet<ElementId> elementIds, ref string errorMessage)
        {
            sourceConnector = null; targetConnector = null; elementIds = null;
            // An existing selection is cleared first, so the element pick starts from nothing.
            if (EbonyHolder.Invoke(Holder0284.Invoke(uiDocument)).Any())
            {
                ConnectorFilters.ClearSelection(Holder0284.Invoke(uiDocument));
            }
            SelectionFilter selectionFilter;
            // The element filter is built for this document, and the selection filter it produces
            // is not used further here.
            ElementFilter2 elementFilter = SelfInstanceHolder04.Invoke(SharedHolder0172.Get(), SelfHolder063.Invoke(uiDocument)).Build((SelectionConfigurationFeatures)StateCodes.GetConstant(31964), out selectionFilter);
            // The IsCandidate delegate is created once and cached in a static field, so repeated
            // runs reuse the same instance.
            elementFilter.AddCondition(CachedDelegates.IsCandidatePredicate ?? (CachedDelegates.IsCandidatePredicate = CachedDelegates.Instance.IsCandidate));
            IEnumerable<Element> selectedElements;
            // When the pick fails, the selection is cleared before returning, so no half-made
            // selection stays highlighted.
            if (!SelectionHelper.TryPickElements(elementFilter, uiDocument, StateCodes.GetConstant(31968) != 0, StaticHolder1188.Get(), out selectedElements, null, StateCodes.GetConstant(31972) != 0, StateCodes.GetConstant(31976) != 0))
            {
                ConnectorFilters.ClearSelection(Holder0284.Invoke(uiDocument));
                return StateCodes.GetConstant(31980) != 0;
            }
            // Cleared after a successful pick too, so the picked elements do not stay selected
            // while connectors are being picked.
            ConnectorFilters.ClearSelection(Holder0284.Invoke(uiDocument));
            // Only elements that still have connectors not joined to another picked element end up
            // in the records. The source connector is chosen from these.
            ItemRecord[] records = BuildItemRecords(selectedElements);
            if (!ExternalCommandBase.TryPickSourceConnector(uiDocument, records, out sourceConnector, out errorMessage))
            {
                return StateCodes.GetConstant(31984) != 0;
            }
            // A set of the picked element ids, which ApplyChanges uses to fetch the elements whose
            // connectors may be resized.
            elementIds = Sequences.ToSet<ElementId>(ConnectorFilters.GetElementIds(selectedElements));
            return TryPickTargetConnector(uiDocument, sourceConnector, StaticHolder245.Get(), out targetConnector, elementIds);
        }
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The document is taken from the same UIDocument that is passed to
            // TrySelectConnectors.
            Document document = SelfHolder063.Invoke(SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData)));
            string errorMessage = MessageIcons.Value;
            bool keepPicking = StateCodes.GetConstant(31988) != 0;
            if (!TrySelectConnectors(SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData)), out Connector sourceConnector, out Connector targetConnector, out HashSet<ElementId> elementIds, ref errorMessage))
            {
                // The dialog is shown only when Holder0202 returns false for the message, so a
                // failed pick does not always produce a dialog.
                if (!Holder0202.Get(errorMessage))
                {
                    MessageDialog.Show(errorMessage, MessageIcons.Value);
                }
                return (Result)StateCodes.GetConstant(31992);
            }
            // Each pass applies the current target and then asks for the next one. A cancelled
            // pick, or a target that does not match the source, ends the loop.
            while (keepPicking)
            {
                // The source connector and element set stay fixed, so later targets resize the
                // same group again.
                ApplyChanges(document, elementIds, sourceConnector, targetConnector);
                keepPicking = TryPickTargetConnector(SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData)), sourceConnector, MuHolder.Get(), out targetConnector, elementIds);
            }
            return (Result)StateCodes.GetConstant(31996);
        }
        /// <summary>
        /// Asks for the target connector on a picked element; the pick fails when it is cancelled
        /// or when the picked connector does not match the source.
        /// </summary>
        private bool TryPickTargetConnector(UIDocument uiDocument, Connector sourceConnector, string prompt, out Connector targetConnector, HashSet<ElementId> elementIds)
        {
            targetConnector = null;
            Reference reference;
            try
            {
                // PointOnElement lets the user click a point on an element; the reference is then
                // used to find the connector at that point.
                reference = uiDocument.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.PointOnElement, prompt);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // Pressing Esc throws rather than returning, so cancelling is reported as false
                // with targetConnector left null.
                return false;
            }
            // A null result means no connector was found at the picked point, and this also gives
            // false.
            targetConnector = GetPickedConnector(uiDocument, uiDocument.Document.GetElement(reference), reference);
            return targetConnector != null && ConnectorsMatch(sourceConnector, targetConnector);
        }
        /// <summary>
        /// Gives every connector of the selected elements that is sized like the source the size
        /// of the target, in one transaction.
        /// </summary>
        private void ApplyChanges(Document document, HashSet<ElementId> elementIds, Connector sourceConnector, Connector targetConnector)
        {
            // The matcher holds the source, used to select candidates, and the target, used for
            // round sizes.
            ConnectorSizeMatcher matcher = new ConnectorSizeMatcher { SourceConnector = sourceConnector, TargetConnector = targetConnector };
            // The target's height and width are read once; ApplyDimensions later decides which of
            // them goes to which side of each connector.
            RectangularSizeSetter setter = new RectangularSizeSetter { FirstDimension = ConnectorFilters.GetHeight(targetConnector), SecondDimension = ConnectorFilters.GetWidth(targetConnector) };
            (Connector, bool)[] pairs = ConnectorFilters.GetElements(elementIds, document)
                .SelectMany(CachedDelegates.Instance.GetConnectors)
                .Select(matcher.MatchOrientation)
                .Where(CachedDelegates.Instance.HasConnector)
                .ToArray();
            // All size changes share one transaction named after the command. If an exception
            // escapes before Commit, disposing the started transaction rolls the changes back.
            using (Transaction transaction = new Transaction(document, CommandTitle))
            {
                transaction.Start();
                // Round sources are resized through a single size value. Other shapes get both
                // dimensions set, with the orientation recorded in each pair.
                if (sourceConnector.Shape == ConnectorProfileType.Round)
                    SequenceHelpers.ForEach(pairs, matcher.MatchSize);
                else
                    SequenceHelpers.ForEach(pairs, setter.ApplyDimensions);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Keeps, for each element, the connectors that are not joined to another element of the
        /// same group. Elements with none left are dropped.
        /// </summary>
        private static ItemRecord[] BuildItemRecords(IEnumerable<Element> elements)
        {
            Dictionary<ElementId, ItemRecord> records = StateHolder20.Get();
            foreach (Element element in elements)
            {
                List<Connector> openConnectors = SentinelType93.Get();
                foreach (Connector connector in ConnectorFilters.GetConnectors(element))
                {
                    // A new match object is made for each connector, because its IsSameConnector
                    // method is passed as the search predicate below.
                    CalculateGroupLoads.ConnectedConnectorMatch match = new CalculateGroupLoads.ConnectedConnectorMatch();
                    match.ConnectedConnector = ConnectorFilters.GetConnectedConnector(connector);
                    if (match.ConnectedConnector != null)
                    {
                        Element owner = ConnectorOwner.Invoke(match.ConnectedConnector);
                        // The connector is joined to an element already recorded, so this is an
                        // internal joint of the group.
                        if (owner != null && RecordLookup.Invoke(records, ConstantHolder632.Invoke(owner)))
                        {
                            ItemRecord record = SharedHolder0772.Invoke(records, ConstantHolder632.Invoke(owner));
                            // Finds the connected connector in the earlier element's list. When
                            // found, it is removed, so the joint is not left open on that side
                            // either.
                            int index = SingletonHolder0886.Invoke(MosaicTray.Invoke(record), match.IsSameConnector);
                            if (index >= StateCodes.GetConstant(32136))
                            {
                                ConstantHolder93.Invoke(MosaicTray.Invoke(record), index);
                            }
                            // The joint is also skipped on this element. Example: a duct A joined
                            // to a fitting B, both picked. A's connector is added as open first,
                            // then B's pass removes it from A and skips its own, so neither end
                            // stays open.
                            continue;
                        }
                    }
                    // The connector is unconnected, or it leads to an element not yet recorded; if
                    // that element is processed later, its pass removes this entry.
                    SentinelHolder121.Invoke(openConnectors, connector);
                }
                SentinelHolder052.Invoke(records, ConstantHolder632.Invoke(element), new ItemRecord(element, openConnectors));
            }
            // Records are filtered by their open-connector lists, so elements joined only inside
            // the group are not offered as sources.
            return InstanceHolder0193.Invoke(records).Where(CachedDelegates.HasOpenConnectorsFunc ?? (CachedDelegates.HasOpenConnectorsFunc = CachedDelegates.Instance.HasOpenConnectors)).ToArray();
        }
        /// <summary>
        /// Holds one shared instance whose methods back lazily cached static delegates. Each
        /// delegate is created on first use through the ?? assignment pattern.
        /// </summary>
        [Serializable]
        internal sealed class CachedDelegates
        {
            public static readonly CalculateGroupLoads.CachedDelegates Instance = GaleStash.Get();
            public static Predicate<Element> IsCandidatePredicate;
            public static Func<Element, bool> IsFittingFunc;
            public static Func<Element, IEnumerable<Connector>> GetConnectorsFunc;
            public static Func<(Connector, bool), bool> HasConnectorFunc;
            public static Action<ConnectorAdjustment> PrepareAction;
            public static Func<(Connector, bool), bool> CheckConnectorFunc;
            public static Action<ConnectorAdjustment> ApplyAction;
            public static Action<ConnectorAdjustment> FinishAction;
            public static Func<ItemRecord, bool> HasOpenConnectorsFunc;
            internal bool IsCandidate(Element element)
            {
                // Null elements, and elements that fail the first check, get the constant-derived
                // fallback result instead of the second test.
                if (element != null && StaticHolder0253.Invoke(element))
                {
                    return (SlotHolder104.Invoke(element) ? 1 : 0) == StateCodes.GetConstant(124760);
                }
                return StateCodes.GetConstant(124764) != 0;
            }
            internal bool IsFitting(Element element) => ConnectorFilters.IsFittingPartType(element);
            internal IEnumerable<Connector> GetConnectors(Element element) => ConnectorFilters.GetConnectors(element);
            /// <summary>
            /// Used after MatchOrientation to drop candidates it rejected, which carry a null
            /// connector.
            /// </summary>
            internal bool HasConnector((Connector, bool) pair) => pair.Item1 != null;
            internal void Prepare(ConnectorAdjustment adjustment) => adjustment.Prepare();
            internal bool CheckConnector((Connector, bool) pair) => ConnectorCheck.Invoke(pair.Item1);
            internal void Apply(ConnectorAdjustment adjustment) => adjustment.Apply();
            internal void Finish(ConnectorAdjustment adjustment) => adjustment.Finish();
            /// <summary>
            /// True when the record still has any open connector in its list.
            /// </summary>
            internal bool HasOpenConnectors(ItemRecord record) => MosaicTray.Invoke(record).Any();
        }
        /// <summary>
        /// Chooses which connectors to resize by comparing them with the source, and for round
        /// connectors copies the target's size.
        /// </summary>
        private sealed class ConnectorSizeMatcher
        {
            public Connector SourceConnector;
            public Connector TargetConnector;
            /// <summary>
            /// Returns the candidate with an orientation flag when its height and width equal the
            /// source's, directly or swapped. Otherwise it returns the reset tuple.
            /// </summary>
            internal (Connector, bool) MatchOrientation(Connector candidate)
            {
                (Connector, bool) result = default;
                ConnectorTupleResetter2.ResetConnectorTuple(ref result);
                // Candidates that differ from the source in this value are rejected before any
                // size is compared.
                if (SingletonHolder1113.Invoke(candidate) != SingletonHolder1113.Invoke(SourceConnector))
                {
                    return result;
                }
                double candidateHeight = ConnectorFilters.GetHeight(candidate);
                double candidateWidth = ConnectorFilters.GetWidth(candidate);
                double sourceHeight = ConnectorFilters.GetHeight(SourceConnector);
                double sourceWidth = ConnectorFilters.GetWidth(SourceConnector);
                double? tolerance = default;
                // The tolerance is reset before each comparison.
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                // Direct match: height equals height and width equals width.
                if (DoubleTolerance.AreEqual(sourceHeight, candidateHeight, tolerance))
                {
                    NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                    if (DoubleTolerance.AreEqual(sourceWidth, candidateWidth, tolerance))
                    {
                        return (candidate, StateCodes.GetConstant(124768) != 0);
                    }
                }
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                // Swapped match: the candidate's width equals the source height and its height
                // equals the source width, so a 200 by 400 candidate matches a 400 by 200 source.
                if (DoubleTolerance.AreEqual(sourceHeight, candidateWidth, tolerance))
                {
                    NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                    if (DoubleTolerance.AreEqual(sourceWidth, candidateHeight, tolerance))
                    {
                        return (candidate, StateCodes.GetConstant(124772) != 0);
                    }
                }
                return result;
            }
            /// <summary>
            /// Writes the target's value onto the connector only when the two differ beyond the
            /// tolerance, so connectors already at that size are left alone.
            /// </summary>
            internal void MatchSize((Connector, bool) pair)
            {
                double currentSize = SlotHolder1223.Invoke(pair.Item1);
                double targetSize = SlotHolder1223.Invoke(TargetConnector);
                double? tolerance = default;
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                if (!DoubleTolerance.AreEqual(currentSize, targetSize, tolerance))
                {
                    StaticHolder1236.Invoke(pair.Item1, SlotHolder1223.Invoke(TargetConnector));
                }
            }
        }
        /// <summary>
        /// Sets both dimensions of a non-round connector from the target's height (FirstDimension)
        /// and width (SecondDimension).
        /// </summary>
        private sealed class RectangularSizeSetter
        {
            public double FirstDimension;
            public double SecondDimension;
            internal void ApplyDimensions((Connector, bool) pair)
            {
                // The flag decides the order. With a target of height 500 and width 250, a true
                // flag gives first 500 and second 250, and a false flag gives first 250 and second
                // 500.
                double first = pair.Item2 ? FirstDimension : SecondDimension;
                double second = pair.Item2 ? SecondDimension : FirstDimension;
                double? tolerance = default;
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                // Each side is written only when its current value differs from the wanted one
                // beyond the tolerance.
                if (!DoubleTolerance.AreEqual(ViewFilterCache.Invoke(pair.Item1), first, tolerance))
                {
                    StaticHolder06.Invoke(pair.Item1, first);
                }
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                if (!DoubleTolerance.AreEqual(StaticHolder0625.Invoke(pair.Item1), second, tolerance))
                {
                    StaticHolder513.Invoke(pair.Item1, second);
                }
            }
        }
        /// <summary>
        /// Predicate that compares a connector with the Reference connector through the
        /// InstanceHolder0195 value. The result is checked against a constant.
        /// </summary>
        private sealed class ConnectorIdFilter
        {
            public Connector Reference;
            internal bool Matches(Connector connector)
            {
                return (InstanceHolder0195.Invoke(connector) == InstanceHolder0195.Invoke(Reference) ? 1 : 0) == StateCodes.GetConstant(124776);
            }
        }
        /// <summary>
        /// Predicate that compares the name of a pair's connector with Name, using
        /// StaticHolder0663.
        /// </summary>
        private sealed class ConnectorNameFilter
        {
            public string Name;
            internal bool Matches((Connector, bool) pair)
            {
                return StaticHolder0663.Get(ConnectorFilters.GetConnectorName(pair.Item1), Name);
            }
        }
        /// <summary>
        /// Carries the connector found on the other side of a joint, so its IsSameConnector method
        /// can serve as a search predicate in BuildItemRecords.
        /// </summary>
        private sealed class ConnectedConnectorMatch
        {
            public Connector ConnectedConnector;
            /// <summary>
            /// Two connectors count as the same when their InstanceHolder0195 values are equal.
            /// </summary>
            internal bool IsSameConnector(Connector connector) => InstanceHolder0195.Invoke(connector) == InstanceHolder0195.Invoke(ConnectedConnector);
        }
    }
}
