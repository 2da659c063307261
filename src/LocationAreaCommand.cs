/*
 * Collects Revit family instances according to a chosen scope, works out which ones lie inside
 * which, and then writes location data and applies it to elements inside one transaction group.
 * ExecuteCommand asks for a scope and elements, then hands off to AssignLocations. AssignLocations
 * builds a SpatialElement wrapper for each instance, holding its solid, bounding outline and a
 * length tolerance. It then runs ordered passes over the shared LocationContext: candidate
 * children by outline containment, real children by solid overlap ratio, pruning to direct
 * children, back-links to parents, tagging, and narrowing to the chosen instances. Each pass reads
 * lists that the previous one filled, so their order matters. DelegateCache, Projections and
 * FilterCallbacks hold lazily created delegates that the LINQ calls reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;

using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means the command opens its own transactions; AssignLocations does
    /// this through a transaction group that it starts, commits and disposes itself.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class LocationAreaCommand : CommandBase2
    {
        /// <summary>
        /// Static, so one value is shared by every instance; it is read and written only through
        /// HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;

        protected override string ButtonText
        {
            get
            {
                // Button label comes from ConstantHolder412 rather than a literal.
                return ConstantHolder412.GetButtonText();
            }
        }

        public override string ToolTip
        {
            get
            {
                // The same resource key, 51366, is also the parameter name that
                // DelegateCache.PairWithInceptionId reads from elements.
                return Holder0332.Format(XmlSerializerHelper.GetToolTipFormat(), ResourceStrings.GetString(51366));
            }
        }

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }

            set
            {
                helpLinkUrl = value;
            }
        }

        public override string ClassName
        {
            get
            {
                // AssignLocations also uses this value as the title of its choice dialog.
                return ClassNameProvider.GetClassName();
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                // Calls ResourceLoader2 on every read, so each access yields the stream it returns
                // at that moment; AssignLocations reads the icon through ConstantHolder090 with a
                // command instance.
                return ResourceLoader2.GetResourceStream(IconResourceNames.GetAssembly(), ResourceStrings.GetString(52112));
            }
        }

        /// <summary>
        /// Revit entry point. It only proceeds when the options prompt succeeds; all selection and
        /// writing happens in AssignLocations.
        /// </summary>
        protected override Autodesk.Revit.UI.Result ExecuteCommand(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // The prompt yields both the scope and a wrapper array; of the switch cases in
            // AssignLocations, only the one that reuses preselected wrappers reads that array.
            if (AssignLocationOptionsPrompt.TryPrompt(out SelectionScope first, out ElementWrapper[] second))
            {
                // The active UI document is resolved twice from the same command data, once to get
                // its Document and once to pass the UIDocument itself.
                return AssignLocations(SelfHolder063.GetDocument(SelfHolder0123.GetActiveUIDocument(InstanceHolder01811.GetApplication(commandData))), SelfHolder0123.GetActiveUIDocument(InstanceHolder01811.GetApplication(commandData)), first, second);
            }
            // Returned when the prompt is cancelled or fails; nothing is opened or changed in the
            // model.
            return (Autodesk.Revit.UI.Result)StateCodes.GetConstant(9232);
        }

        /// <summary>
        /// Internal and static, so it can be driven with any document, UI document and scope.
        /// Returns early without committing when no elements are found, when a pinned element's
        /// name is not in the known set, or when the dialog outcome resolves to null; otherwise it
        /// applies locations and commits.
        /// </summary>
        internal static Autodesk.Revit.UI.Result AssignLocations(Autodesk.Revit.DB.Document document, Autodesk.Revit.UI.UIDocument uiDocument, SelectionScope scope, ElementWrapper[] wrappers)
        {
            // Passed as the default choice of the input box after NullableBoolResetter.Reset has
            // set it.
            bool? noChoice = default;
            // Configuration must be loaded before any wrapper is built, because every
            // LocationContext factory reads the overlap threshold from it.
            var context = new LocationContext();
            context
           .Configuration = JsonDeserializer.ReadSettings<LocationConfigurationData>(document);

            // ViewName is an instance member, so a temporary command instance is created just to
            // read it; the same name is reused for the 3D view and the confirmation text.
            string viewName = new LocationAreaCommand().ViewName;
            // Every change below happens inside this group; the finally block disposes it on every
            // path, including the early returns that skip the commit.
            var transactionGroup = Zephyrus.CreateTransaction(document, ResourceStrings.GetString(52163));
            try
            {
                var startStatus = Chunk.Start(transactionGroup);

                // View must be set before Elements is enumerated, since each SpatialElement
                // computes its geometry and bounding box against this view.
                context.View = ConnectorFilters.GetOrCreate3DView(document, viewName);
                // Starting values that the switch may replace; the null test after the switch
                // decides whether the run continues.
                context.Elements = NoOpHelper.Value;
                context.existingIds = ElementIdSetHolder.ElementIds;
                // The scope is shifted by a StateCodes constant so the cases are 0, 1 and 2; any
                // other value leaves Elements at its starting value.
                switch ((int)scope - StateCodes.GetConstant(9236))
                {
                    // Whole-model case: after confirmation, every instance that passes the cached
                    // element filter is wrapped, and no neighbour expansion is done.
                    case 0:
                        {
                            // If the user declines, Elements keeps its starting value and the null
                            // test below handles it.
                            if (RevitCommands.ShowConfirmation(null, viewName, Holder0332.Format(InstanceHolder0669.GetConfirmationFormat(), viewName), SingletonHolder0989.GetConfirmationCaption(), null, null, StateCodes.GetConstant(9240) != 0, (RevitCommands.DialogKind)StateCodes.GetConstant(9244)))
                            {
                                // The Select is lazy here, so wrappers are only constructed when
                                // the ordering and deduplication step enumerates them.
                                context.Elements = ElementWrapper.CollectInstances(ActiveDocumentContext.ActiveDocument, ElementFilterHolder.CachedElementFilter).Select
                                (
                                    context.CreateWrapper
                                );
                            }
                            break;
                        }
                    // Preselected case: the wrappers from the prompt are rebuilt as
                    // SpatialElements, then intersecting instances are added as neighbours.
                    case 2:
                        {
                            context.Elements = wrappers.Select
                            (
                                context.CreateWrapperFromElement
                            )
                            .ToArray();
                            // Also records the ids of these chosen instances in existingIds, which
                            // later limits the result to them.
                            context.ExpandWithNeighbors();
                            break;
                        }
                    // Interactive pick case; it needs a UI document and does nothing when
                    // uiDocument is null.
                    case 1:
                        {
                            if (uiDocument != null)
                            {
                                // The predicate array's size and the slot that receives the
                                // IsSupported check both come from StateCodes; the predicate is
                                // created once and cached in FilterCallbacks.
                                Predicate<Element>[] filters = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(9248));
                                filters[StateCodes.GetConstant(9252)] =
                                (LocationAreaCommand.FilterCallbacks.ElementPredicate) ??
                                (LocationAreaCommand.FilterCallbacks.ElementPredicate = new Predicate<Element>(ElementWrapper.IsSupported));

                                // Only a successful pick replaces Elements; a cancelled pick
                                // leaves the starting value.
                                if (SelectionHelper.TryPickElements(new ElementFilter2(filters), uiDocument, StateCodes.GetConstant(9256) != 0, SelectionPromptText.Get(), out var ele1, null, StateCodes.GetConstant(9260) != 0, StateCodes.GetConstant(9264) != 0))
                                {
                                    // Cast<FamilyInstance> requires every picked element to be a
                                    // FamilyInstance.
                                    context.Elements = ele1.Cast<FamilyInstance>().Select
                                    (
                                        context.CreateWrapperFromInstance
                                    )
                                    .ToArray();
                                    context.ExpandWithNeighbors();
                                }
                            }

                            break;
                        }
                }

                // Elements still holds NoOpHelper.Value when confirmation was declined, uiDocument
                // was null, the pick failed, or the scope matched no case.
                if (context.Elements == null)
                {
                    return (Autodesk.Revit.UI.Result)StateCodes.GetConstant(9268);
                }

                // Sorts by solid volume, then keeps one wrapper per instance id, because neighbour
                // expansion can bring back instances already in the list. ToArray fixes the set of
                // wrapper objects; the later passes store child and parent lists on those objects,
                // so re-enumerating a lazy query would build fresh wrappers and lose them.
                context.Elements = SequenceHelpers.DistinctBy<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId>
                (
                    context.Elements.OrderBy(LocationAreaCommand.DelegateCache.VolumeSelector ?? (LocationAreaCommand.DelegateCache.VolumeSelector = new Func<LocationAreaCommand.SpatialElement, double>(LocationAreaCommand.DelegateCache.Instance.GetVolume))),
                    LocationAreaCommand.DelegateCache.ParentIdSelector ?? (LocationAreaCommand.DelegateCache.ParentIdSelector = new Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId>(LocationAreaCommand.DelegateCache.Instance.GetInstanceElementId))
                )
                .ToArray();

                // Names a pinned element must have; any other name stops the run with a message.
                HashSet<string> knownNames = TypeHolder035.CreateNameSet();
                // Ids of all wrapped instances, neighbours included; HideFromView later receives
                // this set.
                context.selectedIds = Sequences.ToSet<Autodesk.Revit.DB.ElementId>
                (
                    context.Elements.Select
                    (
                        LocationAreaCommand.DelegateCache.ElementIdSelector ?? (LocationAreaCommand.DelegateCache.ElementIdSelector = new Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId>(LocationAreaCommand.DelegateCache.Instance.GetSourceElementId))
                    )
                );
                // Each element is compared with every other one, so this pass is quadratic in the
                // number of elements; it only fills potentialChildren.
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    context.Elements,
                    context.AddChildren
                );
                // Turns candidate children into real children by solid overlap, using the same
                // configured threshold that was given to the wrapper constructors.
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    context.Elements,
                    context.CollectGeometry
                );
                // Must run after the overlap pass, since it removes children that are already
                // children of a sibling, leaving only direct children.
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    context.Elements,
                    LocationAreaCommand.DelegateCache.AddToGeometryAction ?? (LocationAreaCommand.DelegateCache.AddToGeometryAction = new Action<LocationAreaCommand.SpatialElement>(LocationAreaCommand.DelegateCache.Instance.ApplyPruneChildren))
                );
                // Runs after pruning so that each element is recorded as a parent only of its
                // direct children.
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    context.Elements,
                    LocationAreaCommand.DelegateCache.PruneParentsAction ?? (LocationAreaCommand.DelegateCache.PruneParentsAction = new Action<LocationAreaCommand.SpatialElement>(LocationAreaCommand.DelegateCache.Instance.ApplyPruneParents))
                );
                // Tagging happens before the selection filter, so neighbour instances get the
                // parameter too.
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    context.Elements,
                    context.TagLocation
                );

                // Narrows Elements back to the originally chosen instances; neighbours have
                // already served the containment analysis.
                context.Elements =
                context.Elements.Where
                (
                    context.IsInSelection
                )
                .ToArray();

                // Cache reset before LoadFromView reads values per element.
                ElementWrapper.ResetCache();
                foreach (var element in context.Elements)
                {
                    element.LoadFromView(context.View);
                    if (element.IsPinned)
                    {
                        // An unknown name shows a message and returns at once, leaving the group
                        // uncommitted.
                        if (!NameSetLookup.Contains(knownNames, SingletonHolder0399.GetName(element)))
                        {
                            MessageDialog.Show(Holder0332.Format(GlobalTicket.GetUnknownNameFormat(), SingletonHolder0399.GetName(element)), MessageIcons.Value);
                            return (Autodesk.Revit.UI.Result)StateCodes.GetConstant(9272);
                        }
                        // Prepare runs before InceptionKey is set, and the key is the element's
                        // name.
                        element.Prepare();
                        element
                       .InceptionKey = SingletonHolder0399.GetName(element);
                    }
                    // A missing LocationName is filled only when the configuration flag is set:
                    // the host element's name if there is a host, otherwise MessageIcons.Value.
                    if (ContextTracker.IsSet(context.Configuration))
                    {
                        if (TextUtilities.IsNullOrEmpty(element.LocationName))
                        {
                            Autodesk.Revit.DB.Element host = element.GetHostElement();
                            element
                           .LocationName = host != null ? SingletonHolder01612.GetName(host) : MessageIcons.Value;
                        }
                    }
                }

                // Only pinned elements are hidden in the working view; selectedIds is passed along
                // to HideInView.
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    context.Elements.Where
                    (
                        LocationAreaCommand.DelegateCache.IsDirectInstanceFilter ?? (LocationAreaCommand.DelegateCache.IsDirectInstanceFilter = new Func<LocationAreaCommand.SpatialElement, bool>(LocationAreaCommand.DelegateCache.Instance.IsPinned))
                    ),
                    context.HideFromView
                );

                ConnectorFilters.AddScheduleInstancesToSheet(context.View);
                // Ids handed to ApplyLocations; this value is used unless the name-match branch
                // below replaces it.
                HashSet<ElementId> ele2 = ConstantHolder613.CreateIdSet();

                var nameFilter = new NameFilter();
                int scopeValue = (int)scope;
                if (scopeValue == StateCodes.GetConstant(9276))
                {
                    // This scope also merges the ids that ElementWrapper already holds as selected
                    // before building the exclusion set.
                    Sequences.AddRange(context.selectedIds, ElementWrapper.SelectedIds);

                    // Builds an element filter from shared settings; filterSettings supplies the
                    // filter applied to the collector below.
                    ElementFilter2 selectionFilter = SelfInstanceHolder04.Create(SharedHolder0172.GetSettings(), document).Build((SelectionConfigurationFeatures)StateCodes.GetConstant(9288), out SelectionFilter filterSettings);
                    Autodesk.Revit.DB.FilteredElementCollector collector = SelfHolder1054.CreateCollector(StateHolder39.Resolve(document));

                    // Exclusion is applied only when the set is non-empty, so an empty id set
                    // never reaches the exclusion call.
                    if (context.selectedIds.Any())
                    {
                        collector = CollectorExclusion.Exclude(collector, context.selectedIds);
                    }

                    // Collector narrowed by the settings filter and then by a class filter for a
                    // type resolved by name; each remaining element is passed to
                    // ElementWrapper.Track.
                    SequenceHelpers.ForEach<Autodesk.Revit.DB.Element>
                    (
                        Holder20.WherePasses(Holder20.WherePasses(collector, ConnectorFilters.ToElementFilter(filterSettings.CreateFilter())), InstanceHolder0285.CreateClassFilter(AssemblyLookup.ResolveType(TypeNameSource.GetTypeName()), StateCodes.GetConstant(9292) != 0)),
                        LocationAreaCommand.FilterCallbacks.ElementAction ?? (LocationAreaCommand.FilterCallbacks.ElementAction = new Action<Element>(ElementWrapper.Track))
                    );
                }
                else if ((uint)(scopeValue - StateCodes.GetConstant(9280)) <= (uint)StateCodes.GetConstant(9284))
                {
                    // Reached when scopeValue passes the unsigned range test: values from the
                    // lower bound up to bound plus span pass, and a value below the bound wraps to
                    // a large unsigned number and fails. The name set holds the InceptionKey of
                    // every kept element.
                    nameFilter
                   .NameSet =
                    Sequences.ToSet<string>
                    (
                        context.Elements.Select
                        (
                            LocationAreaCommand.DelegateCache.InceptionIdSelector ?? (LocationAreaCommand.DelegateCache.InceptionIdSelector = new Func<LocationAreaCommand.SpatialElement, string>(LocationAreaCommand.DelegateCache.Instance.GetInceptionId))
                        )
                    );

                    // Starts from ElementWrapper.SelectedIds, pairs each element with its string
                    // parameter, keeps pairs that pass HasNonEmptyName and whose value NameFilter
                    // finds in NameSet, and expands each into sub-elements, whose ids form the
                    // candidate set.
                    HashSet<ElementId> candidateIds = Sequences.ToSet<Autodesk.Revit.DB.ElementId>
                    (
                        ConnectorFilters.GetIds
                        (
                            ConnectorFilters.GetElements(ElementWrapper.SelectedIds, document).Select
                            (
                                LocationAreaCommand.DelegateCache.ElementPairSelector ?? (LocationAreaCommand.DelegateCache.ElementPairSelector = new Func<Autodesk.Revit.DB.Element, System.ValueTuple<Autodesk.Revit.DB.Element, string>>(LocationAreaCommand.DelegateCache.Instance.PairWithInceptionId))
                            )
                            .Where
                            ( 
                                LocationAreaCommand.DelegateCache.NamedElementFilter ?? (LocationAreaCommand.DelegateCache.NamedElementFilter = new Func<System.ValueTuple<Autodesk.Revit.DB.Element, System.String>, bool>(LocationAreaCommand.DelegateCache.Instance.HasNonEmptyName))
                            )
                            .Where
                            (
                                nameFilter.IsNamedInSet
                            ).SelectMany
                            ( 
                                LocationAreaCommand.DelegateCache.NamedElementsSelector ?? (LocationAreaCommand.DelegateCache.NamedElementsSelector = new Func<System.ValueTuple<Autodesk.Revit.DB.Element, System.String>, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>>(LocationAreaCommand.DelegateCache.Instance.GetChildElements))
                            )
                        )
                    );

                    // The dialog is shown only when at least one candidate exists; otherwise ele2
                    // keeps its starting value.
                    if (candidateIds.Any())
                    {
                        var command = new LocationAreaCommand();
                        // Two answers keyed by bool? values taken from StateCodes, each with its
                        // own label text.
                        Dictionary<bool?, string> d = SecurityPolicy.CreateChoices();
                        SharedInstanceHolder98.Add(d, new bool?(StateCodes.GetConstant(9296) != 0), StaticHolder155.GetFirstOptionText());
                        SharedInstanceHolder98.Add(d, new bool?(StateCodes.GetConstant(9300) != 0), SecondOptionLabel.Get());

                        IWin32Window currentWindow = ActiveDocumentContext.MainWindowHandle;
                        System.IO.Stream dataStream = ConstantHolder090.GetIcon(command);
                        string title = command.ClassName;
                        string header = StaticHolder0984.GetHeaderText();
                        string message = command.ViewName;
                        bool? isQuestion = new bool?(StateCodes.GetConstant(9304) != 0);
                        NullableBoolResetter.Reset(ref noChoice);
                        // The answer is a bool?; a null answer takes the third path below.
                        bool? nullable1 = ControlBindings.ShowDictionaryInputBox<bool?>(d, currentWindow, dataStream, title, header, message, isQuestion, noChoice);

                        HashSet<ElementId> ele3;
                        // A true value gives a fresh id set, a false value gives candidateIds, and
                        // a null answer gives ElementIdSetHolder.ElementIds.
                        if (FontLoader2.HasValue(ref nullable1))
                        {
                            if (StaticHolder1203.GetValue(ref nullable1))
                            {
                                ele3 = ConstantHolder613.CreateIdSet();
                            }
                            else
                            {
                                ele3 = candidateIds;
                            }
                        }
                        else
                        {
                            ele3 = ElementIdSetHolder.ElementIds;
                        }

                        ele2 = ele3;
                        // A null set stops here without applying or committing.
                        if (ele2 == null)
                        {
                            return (Autodesk.Revit.UI.Result)StateCodes.GetConstant(9308);
                        }
                    }
                }

                // Runs after Track calls or the dialog, so ApplyLocations sees whichever id set
                // was chosen.
                ElementWrapper.ApplyLocations(ele2);
                
                // The only commit; every earlier return leaves the group for the finally block.
                var commitStatus = SingletonHolder0707.Commit(transactionGroup);

                return (Autodesk.Revit.UI.Result)StateCodes.GetConstant(9312);
            }
            finally
            {
                // Null guard covers the case where CreateTransaction returned nothing.
                if (transactionGroup != null)
                {
                    DisposeHelper.DisposeObject(transactionGroup);
                }
            }
        }

        /// <summary>
        /// Gives the name-membership test a captured NameSet, which must be assigned before
        /// IsNamedInSet is called.
        /// </summary>
        private sealed class NameFilter
        {
            public HashSet<string> NameSet;
            public NameFilter()
            {
            }
            internal bool IsNamedInSet(System.ValueTuple<Autodesk.Revit.DB.Element, string> pair)
            {
                // Membership is turned into 0 or 1 and compared with a StateCodes constant rather
                // than returned directly.
                return (Holder121.Contains(NameSet, pair.Item2) ? 1 : 0) == StateCodes.GetConstant(120856);
            }
        }

        /// <summary>
        /// Wraps a family instance with one solid, its view bounding outline and derived volumes,
        /// plus the lists built by the containment passes in AssignLocations.
        /// </summary>
        internal sealed class SpatialElement : ElementWrapper
        {
            internal readonly Autodesk.Revit.DB.Outline outline;

            private readonly Autodesk.Revit.DB.Solid shape;

            /// <summary>
            /// Filled by TryAdoptChild, checked and emptied by ComputeOverlaps.
            /// </summary>
            internal readonly List<LocationAreaCommand.SpatialElement> potentialChildren;

            /// <summary>
            /// Children that passed the overlap test; PruneChildren later cuts it to direct
            /// children.
            /// </summary>
            internal readonly List<LocationAreaCommand.SpatialElement> children;

            /// <summary>
            /// Filled by other elements' PruneParents, so it is complete only after that pass has
            /// run over every element.
            /// </summary>
            internal readonly List<LocationAreaCommand.SpatialElement> parents;

            internal readonly double boundingBoxVolume;

            /// <summary>
            /// Allowed slack for outline containment when this element is tested as a child.
            /// </summary>
            internal readonly double lengthTolerance;

            private string inceptionId;

            /// <summary>
            /// A threshold at or above a StateCodes bound is replaced by another constant before
            /// use, so the tolerance margin is derived from the adjusted value.
            /// </summary>
            internal SpatialElement(Autodesk.Revit.DB.FamilyInstance familyInstance, Autodesk.Revit.DB.View view, double threshold) : base(familyInstance)
            {
                this.potentialChildren = new List<LocationAreaCommand.SpatialElement>();
                this.children = new List<LocationAreaCommand.SpatialElement>();
                this.parents = new List<LocationAreaCommand.SpatialElement>();
                if (threshold >= StateCodes.GetDouble(120800))
                {
                    threshold = StateCodes.GetDouble(120808);
                }
                Autodesk.Revit.DB.FamilyInstance instance = ConstantHolder933.GetInstance(this);
                Autodesk.Revit.DB.Options options = new Autodesk.Revit.DB.Options();
                StaticHolder0875.SetView(options, view);
                StaticHolder0063.SetOption(options, StateCodes.GetConstant(120816) != 0);
                // Takes the instance geometry of the first GeometryInstance, keeps its solids,
                // sorts them by volume and keeps the first; First throws if the geometry holds no
                // GeometryInstance.
                this.shape = SequenceHelpers.TakeFirst<Autodesk.Revit.DB.Solid>(SequenceHelpers.SortBy<Autodesk.Revit.DB.Solid, double>(VergeHolder.GetInstanceGeometry(SingletonHolder06410.GetGeometry(instance, options).OfType<GeometryInstance>().First<GeometryInstance>()).OfType<Autodesk.Revit.DB.Solid>(), LocationAreaCommand.SpatialElement.Projections.VolumeSelector ?? (LocationAreaCommand.SpatialElement.Projections.VolumeSelector = new Func<Autodesk.Revit.DB.Solid, double>(LocationAreaCommand.SpatialElement.Projections.Instance.GetSolidVolume))));

                // Outline from the bounding box in the given view, so the same instance can give
                // different outlines in different views.
                this.outline = ConnectorFilters.ToOutline(SelfHolder1082.GetBoundingBox(ConstantHolder933.GetInstance(this), view));
                Autodesk.Revit.DB.XYZ extent = SelfHolder0472.Subtract(InstanceHolder174.GetMaximum(Ridge2.GetOutline(this)), OutlineMinimum.Get(Ridge2.GetOutline(this)));
                Autodesk.Revit.DB.XYZ size = new Autodesk.Revit.DB.XYZ(InstanceHolder0553.Abs(SelfHolder0283.GetX(extent)), InstanceHolder0553.Abs(InstanceHolder0939.GetY(extent)), InstanceHolder0553.Abs(InstanceHolder092.GetZ(extent)));
                // Size components are made absolute first, so the product is non-negative; for
                // example extents of 2, 3 and 4 give 24.
                this.boundingBoxVolume = SelfHolder0283.GetX(size) * InstanceHolder0939.GetY(size) * InstanceHolder092.GetZ(size);
                // Margin grows as the threshold moves below the StateCodes constant, scaled by a
                // per-element factor.
                double margin = (StateCodes.GetDouble(120820) - threshold) * InstanceHolder163.GetFactor(this);
                // Dividing the margin by the product of the other two extents gives a per-axis
                // amount: with size 2×3×4 and margin 1.2 the X, Y and Z values are 0.1, 0.15 and
                // 0.2. A zero extent makes a double division infinite rather than throwing.
                double toleranceX = margin / (InstanceHolder0939.GetY(size) * InstanceHolder092.GetZ(size));
                double toleranceY = margin / (SelfHolder0283.GetX(size) * InstanceHolder092.GetZ(size));
                double toleranceZ = margin / (SelfHolder0283.GetX(size) * InstanceHolder0939.GetY(size));
                // The three per-axis values are merged pairwise with SingletonHolder11413.Combine.
                this.lengthTolerance = SingletonHolder11413.Combine(SingletonHolder11413.Combine(toleranceX, toleranceY), toleranceZ);
            }

            internal Autodesk.Revit.DB.Outline AxisAlignedBoundingBox
            {
                get
                {
                    return this.outline;
                }
            }

            /// <summary>
            /// Recomputed from the solid on every read rather than stored, unlike
            /// boundingBoxVolume.
            /// </summary>
            internal double Volume
            {
                get
                {
                    return SingletonHolder10215.ComputeVolume(DualHolder004.GetShape(this));
                }
            }

            internal Autodesk.Revit.DB.Solid Shape
            {
                get
                {
                    return this.shape;
                }
            }

            private List<LocationAreaCommand.SpatialElement> PotentialChildren
            {
                get
                {
                    return this.potentialChildren;
                }
            }

            private List<LocationAreaCommand.SpatialElement> Children
            {
                get
                {
                    return this.children;
                }
            }

            private List<LocationAreaCommand.SpatialElement> Parents
            {
                get
                {
                    return this.parents;
                }
            }

            private double AxisAlignedBoundingBoxVolume
            {
                get
                {
                    return this.boundingBoxVolume;
                }
            }

            private double LengthTolerance
            {
                get
                {
                    return this.lengthTolerance;
                }
            }

            internal string InceptionId
            {
                get
                {
                    return this.inceptionId;
                }

                private set
                {
                    this.inceptionId = value;
                }
            }

            /// <summary>
            /// Adds child as a candidate only when it is another object, strictly smaller by solid
            /// volume, and its outline fits inside this outline within the child's own length
            /// tolerance. The strict test means two elements of equal volume never adopt each
            /// other.
            /// </summary>
            internal void TryAdoptChild(LocationAreaCommand.SpatialElement child)
            {
                if (!object.ReferenceEquals(child, this))
                {
                    if (this.Volume > child.Volume)
                    {
                        if (SlotHolder1122.Contains(Ridge2.GetOutline(this), Ridge2.OutlineOf(child), SelfInstanceHolder66.GetLengthTolerance(child)))
                        {
                            ListAppender.Append(PotentialChildrenAccessor.Get(this), child);
                        }
                    }
                }
            }

            /// <summary>
            /// For each candidate, the ratio is the volume of the Boolean result with this solid
            /// divided by the candidate's own volume. A ratio above the threshold, or equal within
            /// DoubleTolerance, makes it a child; the candidate list is emptied afterwards.
            /// </summary>
            internal void ComputeOverlaps(double threshold)
            {
                foreach (var e in PotentialChildrenAccessor.Get(this))
                {
                    Autodesk.Revit.DB.Solid intersection = ScopedToken.ExecuteBooleanOperation(DualHolder004.GetShape(this), DualHolder004.ShapeOf(e), (Autodesk.Revit.DB.BooleanOperationsType)StateCodes.GetConstant(120784));
                    double intersectionVolume;
                    if (intersection == null)
                    {
                        // A null Boolean result counts as an intersection volume taken from
                        // StateCodes.
                        intersectionVolume = StateCodes.GetDouble(120788);
                    }
                    else
                    {
                        intersectionVolume = SingletonHolder10215.GetVolume(intersection);
                    }
                    // Example: intersection volume 8 and child volume 10 give 0.8, which passes a
                    // threshold of 0.75; against 0.8 it passes only through the equality check.
                    var o = intersectionVolume / e.Volume;
                    if (!(o > threshold))
                    {
                        double? tolerance = default;
                        double number1 = o;
                        double number2 = threshold;
                        NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                        if (!DoubleTolerance.AreEqual(number1, number2, tolerance))
                        {
                            continue;
                        }
                    }
                    ListAppender.Append(ChildrenAccessor.Get(this), e);
                }
                // Cleared so a second call cannot add the same candidates again without a fresh
                // adoption pass.
                InstanceHolder10510.Clear(PotentialChildrenAccessor.Get(this));
            }

            /// <summary>
            /// Drops any child that is also a child of a sibling. If A holds B and C, and B holds
            /// C, A keeps only B. ToList takes a copy first because RemoveChild changes the list
            /// being filtered.
            /// </summary>
            internal void PruneChildren()
            {
                ListIterator.ForEach
                (
                    ChildrenAccessor.Get(this).Where
                    (
                        IsNestedInSibling
                    ).ToList(),
                    RemoveChild
                );
            }

            /// <summary>
            /// Adds this element to the parents list of each remaining child, linking the hierarchy
            /// in both directions.
            /// </summary>
            internal void PruneParents()
            {
                ListIterator.ForEach
                (
                    ChildrenAccessor.Get(this), AddAsParent
                );
            }

            /// <summary>
            /// A matcher captures the target so that Any can ask each sibling whether its own
            /// children include it.
            /// </summary>
            private bool IsNestedInSibling(LocationAreaCommand.SpatialElement target)
            {
                var matcher = new LocationAreaCommand.SpatialElement.ParentMatcher();
                matcher.Target = target;
                return ChildrenAccessor.Get(this).Any
                (
                    matcher.ContainsTarget
                );
            }

            private void RemoveChild(LocationAreaCommand.SpatialElement target)
            {
                ListRemover.Remove(ChildrenAccessor.Get(this), target);
            }

            private void AddAsParent(LocationAreaCommand.SpatialElement target)
            {
                ListAppender.Append(ParentsAccessor.Read(target), this);
            }

            /// <summary>
            /// Holds cached delegates for sorting solids and reading element values; Instance is
            /// created once through ProjectionsFactory.
            /// </summary>
            [Serializable]
            internal sealed class Projections
            {
                public static readonly LocationAreaCommand.SpatialElement.Projections Instance;

                public static Func<Autodesk.Revit.DB.Solid, double> VolumeSelector;

                public static Func<LocationAreaCommand.SpatialElement, double> ValueSelector;

                public static Func<LocationAreaCommand.SpatialElement, string> NameSelector;

                static Projections()
                {
                    Instance = ProjectionsFactory.Create();
                }

                public Projections()
                {
                }

                internal double GetSolidVolume(Autodesk.Revit.DB.Solid solid)
                {
                    return SingletonHolder10215.ComputeVolume(solid);
                }

                internal double GetVolume(LocationAreaCommand.SpatialElement element)
                {
                    return element.Volume;
                }

                internal string GetName(LocationAreaCommand.SpatialElement element)
                {
                    return SingletonHolder0399.GetName(element);
                }
            }

            /// <summary>
            /// Writes its key and id set onto an element through SetParameter; both fields must be
            /// set before Register is called.
            /// </summary>
            private sealed class ElementRegistrar
            {
                public string key;

                public HashSet<Autodesk.Revit.DB.ElementId> ids;

                public ElementRegistrar()
                {
                }

                internal void Register(LocationAreaCommand.SpatialElement element)
                {
                    element.SetParameter(this.key, this.ids);
                }
            }

            /// <summary>
            /// Captures a target child so that Any can test siblings of that child.
            /// </summary>
            private sealed class ParentMatcher
            {
                public LocationAreaCommand.SpatialElement Target;

                public ParentMatcher()
                {
                }

                /// <summary>
                /// For the target itself the result is a StateCodes constant; for any other
                /// candidate it is whether the candidate's children contain the target.
                /// </summary>
                internal bool ContainsTarget(LocationAreaCommand.SpatialElement candidate)
                {
                    if (!object.ReferenceEquals(candidate, this.Target))
                    {
                        return ListSearcher.Contains(ChildrenAccessor.Read(candidate), this.Target);
                    }
                    return StateCodes.GetConstant(150044) != 0;
                }
            }
        }

        /// <summary>
        /// Holds the delegates used in AssignLocations' LINQ calls; each field is filled on first
        /// use through the ?? assignment and reused after that.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static readonly LocationAreaCommand.DelegateCache Instance;

            public static Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId> IdSelector;

            public static Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementIntersectsSolidFilter> SolidFilterSelector;

            public static Func<LocationAreaCommand.SpatialElement, double> VolumeSelector;

            public static Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId> ParentIdSelector;

            public static Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId> ElementIdSelector;

            public static Action<LocationAreaCommand.SpatialElement> AddToGeometryAction;

            public static Action<LocationAreaCommand.SpatialElement> PruneParentsAction;

            public static Func<LocationAreaCommand.SpatialElement, bool> IsDirectInstanceFilter;

            public static Func<LocationAreaCommand.SpatialElement, string> InceptionIdSelector;

            public static Func<Autodesk.Revit.DB.Element, System.ValueTuple<Autodesk.Revit.DB.Element, string>> ElementPairSelector;

            public static Func<System.ValueTuple<Autodesk.Revit.DB.Element, string>, bool> NamedElementFilter;

            public static Func<System.ValueTuple<Autodesk.Revit.DB.Element, string>, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>> NamedElementsSelector;

            static DelegateCache()
            {
                Instance = DelegateCacheFactory.Create();
            }

            public DelegateCache()
            {
            }
            /// <summary>
            /// This selector, GetInstanceElementId and GetSourceElementId all return the id of the
            /// wrapped family instance.
            /// </summary>
            internal Autodesk.Revit.DB.ElementId GetElementId(LocationAreaCommand.SpatialElement wrapper)
            {
                return ConstantHolder632.GetId(ConstantHolder933.GetFamilyInstance(wrapper));
            }

            /// <summary>
            /// Builds a solid-intersection filter from the wrapper's solid; ExpandWithNeighbors
            /// collects instances with these filters.
            /// </summary>
            internal Autodesk.Revit.DB.ElementIntersectsSolidFilter GetIntersectsFilter(LocationAreaCommand.SpatialElement wrapper)
            {
                return InstanceHolder0115.CreateIntersectsFilter(DualHolder004.ShapeOf(wrapper));
            }

            internal double GetVolume(LocationAreaCommand.SpatialElement element)
            {
                return element.Volume;
            }

            internal Autodesk.Revit.DB.ElementId GetInstanceElementId(LocationAreaCommand.SpatialElement element)
            {
                return ConstantHolder632.GetId(ConstantHolder933.GetFamilyInstance(element));
            }

            internal Autodesk.Revit.DB.ElementId GetSourceElementId(LocationAreaCommand.SpatialElement wrapper)
            {
                return ConstantHolder632.GetId(ConstantHolder933.GetFamilyInstance(wrapper));
            }

            internal void ApplyPruneChildren(LocationAreaCommand.SpatialElement element)
            {
                element.PruneChildren();
            }

            internal void ApplyPruneParents(LocationAreaCommand.SpatialElement element)
            {
                element.PruneParents();
            }

            internal bool IsPinned(LocationAreaCommand.SpatialElement wrapper)
            {
                return wrapper.IsPinned;
            }

            internal string GetInceptionId(LocationAreaCommand.SpatialElement element)
            {
                return element.InceptionKey;
            }

            /// <summary>
            /// Reads the string parameter named by resource 51366 from the element; the parameter
            /// scope byte comes from StateCodes.
            /// </summary>
            internal System.ValueTuple<Autodesk.Revit.DB.Element, string> PairWithInceptionId(Autodesk.Revit.DB.Element element)
            {
                return new System.ValueTuple<Element, string>
                (
                    element,
                    ConnectorFilters.GetParameterValue<string>(element, ResourceStrings.GetString(51366), null, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)StateCodes.GetConstant(120828))
                );
            }

            internal bool HasNonEmptyName(System.ValueTuple<Autodesk.Revit.DB.Element, string> pair)
            {
                // Compares the IsNullOrEmpty outcome, as 0 or 1, with a StateCodes constant.
                return (TextUtilities.IsNullOrEmpty(pair.Item2) ? 1 : 0) == StateCodes.GetConstant(120832);
            }

            internal System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> GetChildElements(System.ValueTuple<Autodesk.Revit.DB.Element, string> pair)
            {
                // The two boolean options for GetSubElements both come from StateCodes.
                return ConnectorFilters.GetSubElements(pair.Item1, StateCodes.GetConstant(120836) != 0, StateCodes.GetConstant(120840) != 0);
            }
        }

        /// <summary>
        /// Shared state for one AssignLocations run; the run must set View and Configuration before
        /// any wrapper is created, and existingIds and selectedIds are read by the later passes.
        /// </summary>
        private sealed class LocationContext
        {
            public Autodesk.Revit.DB.View3D View;

            public LocationConfigurationData Configuration;

            public HashSet<Autodesk.Revit.DB.ElementId> existingIds;

            public IEnumerable<LocationAreaCommand.SpatialElement> Elements;

            public HashSet<Autodesk.Revit.DB.ElementId> selectedIds;

            public LocationContext()
            {
            }

            internal LocationAreaCommand.SpatialElement CreateWrapper(Autodesk.Revit.DB.FamilyInstance familyInstance)
            {
                return new LocationAreaCommand.SpatialElement(familyInstance, this.View, SharedHolder100.GetOverlapThreshold(this.Configuration));
            }

            internal LocationAreaCommand.SpatialElement CreateWrapperFromElement(ElementWrapper wrapper)
            {
                return new LocationAreaCommand.SpatialElement(ConstantHolder933.GetFamilyInstance(wrapper), this.View, SharedHolder100.GetOverlapThreshold(this.Configuration));
            }

            internal LocationAreaCommand.SpatialElement CreateWrapperFromInstance(Autodesk.Revit.DB.FamilyInstance familyInstance)
            {
                return new LocationAreaCommand.SpatialElement(familyInstance, this.View, SharedHolder100.GetOverlapThreshold(this.Configuration));
            }

            /// <summary>
            /// First records the ids of the current elements as existingIds, then unions in every
            /// instance whose geometry meets one of their solids. The union stays lazy until
            /// AssignLocations deduplicates and materializes it.
            /// </summary>
            internal void ExpandWithNeighbors()
            {
                this.existingIds = Sequences.ToSet<Autodesk.Revit.DB.ElementId>
                (
                    this.Elements.Select
                    (
                        LocationAreaCommand.DelegateCache.IdSelector ?? (LocationAreaCommand.DelegateCache.IdSelector = new Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementId>(LocationAreaCommand.DelegateCache.Instance.GetElementId))
                    )
                );

                Autodesk.Revit.DB.ElementFilter filter;
                // When the count differs from the StateCodes constant, an OR of one solid filter
                // per element is built; otherwise only the first element's solid is used.
                if (this.Elements.Count() != StateCodes.GetConstant(120844))
                {
                    filter = SelfInstanceHolder1044.CreateOrFilter(this.Elements.Select(LocationAreaCommand.DelegateCache.SolidFilterSelector ?? (LocationAreaCommand.DelegateCache.SolidFilterSelector = new Func<LocationAreaCommand.SpatialElement, Autodesk.Revit.DB.ElementIntersectsSolidFilter>(LocationAreaCommand.DelegateCache.Instance.GetIntersectsFilter))).Cast<Autodesk.Revit.DB.ElementFilter>().ToList<Autodesk.Revit.DB.ElementFilter>());
                }
                else
                {
                    filter = InstanceHolder0115.CreateIntersectsFilter(DualHolder004.ShapeOf(this.Elements.First<LocationAreaCommand.SpatialElement>()));
                }

                // Neighbours are wrapped with the same view and threshold as the chosen elements,
                // so their outlines and tolerances are comparable.
                IEnumerable<LocationAreaCommand.SpatialElement> neighbors = ElementWrapper.CollectInstances(ActiveDocumentContext.ActiveDocument, filter).Select
                (
                    CreateNeighborWrapper
                );

                this.Elements =
                this.Elements.Union(neighbors);
            }

            internal LocationAreaCommand.SpatialElement CreateNeighborWrapper(Autodesk.Revit.DB.FamilyInstance familyInstance)
            {
                return new LocationAreaCommand.SpatialElement(familyInstance, this.View, SharedHolder100.GetOverlapThreshold(this.Configuration));
            }

            /// <summary>
            /// Offers every element that passes the matcher test to this element's TryAdoptChild,
            /// which itself skips this element when the reference is the same.
            /// </summary>
            internal void AddChildren(LocationAreaCommand.SpatialElement element)
            {
                var matcher = new LocationAreaCommand.ElementMatcher();
                matcher.Element = element;
                SequenceHelpers.ForEach<LocationAreaCommand.SpatialElement>
                (
                    this.Elements.Where
                    (
                        matcher.IsSameElement
                    ),
                    matcher.Element.TryAdoptChild
                );
            }

            internal void CollectGeometry(LocationAreaCommand.SpatialElement element)
            {
                element.ComputeOverlaps
                (
                    SharedHolder100.GetOverlapThreshold(this.Configuration)
                );
            }

            /// <summary>
            /// Writes existingIds onto each element under a parameter named by resource 51644.
            /// </summary>
            internal void TagLocation(LocationAreaCommand.SpatialElement element)
            {
                element.SetParameter
                (
                    ResourceStrings.GetString(51644),
                    this.existingIds
                );
            }

            /// <summary>
            /// With no existingIds the answer is a StateCodes constant; otherwise it keeps only
            /// elements whose instance id is in the set.
            /// </summary>
            internal bool IsInSelection(LocationAreaCommand.SpatialElement element)
            {
                var hash = this.existingIds;
                if (hash == null)
                {
                    return StateCodes.GetConstant(120848) != 0;
                }
                return SingletonHolder0828.Contains(hash, ConstantHolder632.GetId(ConstantHolder933.GetFamilyInstance(element)));
            }

            /// <summary>
            /// selectedIds goes with the view to HideInView.
            /// </summary>
            internal void HideFromView(LocationAreaCommand.SpatialElement wrapper)
            {
                wrapper.HideInView
                (
                    this.View, this.selectedIds
                );
            }
        }

        /// <summary>
        /// Captures one element so that Where can compare candidates with it by reference.
        /// </summary>
        private sealed class ElementMatcher
        {
            public LocationAreaCommand.SpatialElement Element;
            public ElementMatcher()
            {
            }
            internal bool IsSameElement(LocationAreaCommand.SpatialElement candidate)
            {
                // Reference equality is turned into 0 or 1 and compared with a StateCodes
                // constant.
                return ((object)candidate == (object)this.Element ? 1 : 0) == StateCodes.GetConstant(120852);
            }
        }

        /// <summary>
        /// Lazily created delegates: the IsSupported predicate for picking and the Track action for
        /// collected elements.
        /// </summary>
        private static class FilterCallbacks
        {
            public static Predicate<Autodesk.Revit.DB.Element> ElementPredicate;

            public static Action<Autodesk.Revit.DB.Element> ElementAction;
        }
    }
}
