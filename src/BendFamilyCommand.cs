/*
 * A Revit command that lets the user pick elements and casts them to family instances. If any
 * instance has a flag parameter set, it asks for one of three preset choices. It then reads a JSON
 * configuration from the document, finds a processor for the first instance, configures every
 * instance, computes bend placements and applies them, each step in its own transaction. All steps
 * share state through one ProcessingContext, whose fields must be filled in order: instances,
 * configuration and processor, then placement data. Two further transactions run only when the
 * multi-select modifier was held at launch.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.SystemFamilies;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Document = Autodesk.Revit.DB.Document;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class BendFamilyCommand : CommandBase2
    {
        private const int TitleTruncationLength = 12;

        protected override string ButtonText => StaticHolder0426.Invoke();

        /// <summary>
        /// Joins a base string with a second part built from a record's display text, a resource
        /// prefix and a formatted constant.
        /// </summary>
        protected override string LongDescription
        {
            get
            {
                string str = SingletonHolder0035.Invoke();
                string str2 = RecordHelpers.GetDisplayText((ElementRecord)StateCodes.GetConstant(76656));
                string prefix = ResourceStrings.GetString(308072);
                int num = StateCodes.GetConstant(76660);
                return Holder0332.Invoke(str, Holder1053.Invoke(str2, prefix, SingletonHolder31.Invoke(ref num)));
            }
        }

        public override Stream IconResource => ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.GetString(309258));

        public override string CommandTitle => ResourceStrings.GetString(309309);

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ProcessingContext context = new ProcessingContext();
            UIDocument uIDocument = commandData.Application.ActiveUIDocument;
            Document document = uIDocument.Document;
            // The modifier state is read before the pick dialog opens, so the key has to be held
            // when the command starts. It decides whether the last two transactions run.
            bool multiSelect = ControlBindings.IsMultiSelectModifierDown(uIDocument);
            Predicate<Element>[] filters = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(76664));
            // One slot of the factory-made predicate array is replaced by IsArcElement. The
            // delegate is created once, cached in a static field and reused by every later run.
            filters[StateCodes.GetConstant(76668)] = DelegateCache.ElementPredicate ?? (DelegateCache.ElementPredicate = DelegateCache.Instance.IsArcElement);
            IEnumerable<Element> selection;
            if (!SelectionHelper.TryPickElements(new ElementFilter2(filters), uIDocument, StateCodes.GetConstant(76672) != 0, Tag52.Invoke(), out selection, null, StateCodes.GetConstant(76676) != 0, StateCodes.GetConstant(76680) != 0))
            {
                return (Result)StateCodes.GetConstant(76684);
            }
            // Cast throws InvalidCastException when ToArray runs if any picked element is not a
            // FamilyInstance, so the pick filter has to admit only family instances.
            context.Instances = selection.Cast<FamilyInstance>().ToArray();
            // The preset dialog appears only if at least one selected instance passes
            // IsPrimaryFlagSet; otherwise the command goes straight to configuration.
            if (context.Instances.Any(DelegateCache.FamilyPredicate ?? (DelegateCache.FamilyPredicate = DelegateCache.Instance.IsPrimaryFlagSet)))
            {
                // The keys are nullable so the input box can return null when the user dismisses
                // it. Each key is a PresetMode cast from a constant, so which enum member a label
                // maps to depends on those constants.
                Dictionary<PresetMode?, string> choices = new Dictionary<PresetMode?, string>();
                choices.Add((PresetMode)StateCodes.GetConstant(76688), StaticHolder777.Invoke());
                choices.Add((PresetMode)StateCodes.GetConstant(76692), StaticHolder0303.Invoke());
                choices.Add((PresetMode)StateCodes.GetConstant(76696), Quoter.Invoke());
                IWin32Window owner = ActiveDocumentContext.MainWindowHandle;
                Stream icon = ConstantHolder090.Call(this);
                string title = CommandTitle;
                string prompt = Holder0332.Invoke(SlotHolder58.Invoke(), ResourceStrings.GetString(260365));
                string description = Description;
                PresetMode? initialChoice = (PresetMode)StateCodes.GetConstant(76700);
                PresetMode? choice = ControlBindings.ShowDictionaryInputBox<PresetMode?>(choices, owner, icon, title, prompt, description, initialChoice, null);
                if (!choice.HasValue)
                {
                    return (Result)StateCodes.GetConstant(76704);
                }
                // For every choice except one value, the flag is written on the instances that
                // pass IsSecondaryFlagSet. One other value then ends the command before any
                // configuration happens.
                if ((int)choice.Value != StateCodes.GetConstant(76708))
                {
                    ConnectorFilters.RunTransaction(document, ResourceStrings.GetString(309422), context.ProcessMatchingInstances);
                }
                if ((int)choice.Value == StateCodes.GetConstant(76712))
                {
                    return (Result)StateCodes.GetConstant(76716);
                }
            }
            context.Configuration = JsonDeserializer.GetConfiguration<BendFamilyConfigurationData>(document);
            string processorError;
            // The processor is chosen from the first instance only, and the same processor then
            // configures every instance in the selection.
            context.Configurator = BendFamilyProcessor.FindProcessor(context.Instances.First(), out processorError);
            if (context.Configurator == null)
            {
                MessageDialog.ShowError(context.Instances.First().Symbol.FamilyName, ButtonStyles.Invoke());
                return Result.Failed;
            }
            // ProcessAllInstances calls Configurator.ConfigureBend with Configuration, so both
            // fields must be set before this transaction runs.
            ConnectorFilters.RunTransaction(document, ResourceStrings.GetString(305268), context.ProcessAllInstances);
            try
            {
                FamilyInstance[] skippedInstances;
                // PlacementData is stored on the context before the ApplyPlacements transaction
                // starts. An InvalidOperationException from the computation is shown to the user
                // and ends the command before anything is placed.
                context.PlacementData = ComputeBendPlacements(context.Instances, out skippedInstances);
            }
            catch (InvalidOperationException ex)
            {
                MessageDialog.ShowError(ExceptionDetails.Call(ex), ButtonStyles.Invoke());
                return (Result)StateCodes.GetConstant(76720);
            }
            ConnectorFilters.RunTransaction(document, ResourceStrings.GetString(309445), context.ApplyPlacements);
            if (!multiSelect)
            {
                return (Result)StateCodes.GetConstant(76724);
            }
            ConnectorFilters.RunTransaction(document, ResourceStrings.GetString(309476), context.RefreshInstances);
            ConnectorFilters.RunTransaction(document, ResourceStrings.GetString(305297), context.CompleteInstances);
            return (Result)StateCodes.GetConstant(76728);
        }

        /// <summary>
        /// Reads the instance geometry at a set detail level and takes the first GeometryInstance;
        /// First throws InvalidOperationException if there is none. The arcs passed back by
        /// VergeHolder are collected, and their count must match a constant or an
        /// ApplicationException is thrown; one arc is then returned by a fixed index.
        /// </summary>
        internal static Arc GetBendArc(FamilyInstance instance)
        {
            FamilyInstance familyInstance = instance;
            Options options = new Options();
            options.DetailLevel = (ViewDetailLevel)StateCodes.GetConstant(76828);
            Arc[] array = VergeHolder.Call(familyInstance.get_Geometry(options).OfType<GeometryInstance>().First()).OfType<Arc>().ToArray();
            if (array.Length != StateCodes.GetConstant(76832))
            {
                throw new ApplicationException(ErrorTextHolder.Invoke());
            }
            return array[StateCodes.GetConstant(76836)];
        }

        /// <summary>
        /// Requires an exact number of connectors and builds an axis line from each of two of them.
        /// The lines must intersect with a specific comparison result and result count, or an
        /// ApplicationException is thrown. The point of that one intersection is returned.
        /// </summary>
        internal static XYZ GetConnectorIntersection(FamilyInstance instance)
        {
            Connector[] array = ConnectorFilters.GetConnectors(instance, Array.Empty<ConnectorType>()).ToArray();
            if (array.Length != StateCodes.GetConstant(76840))
            {
                throw new ApplicationException(ButtonStyles.Invoke());
            }
            Line other = RecordHelpers.GetAxisLine(array[StateCodes.GetConstant(76844)], StateCodes.GetConstant(76848) != 0);
            Line other2 = RecordHelpers.GetAxisLine(array[StateCodes.GetConstant(76852)], StateCodes.GetConstant(76856) != 0);
            IntersectionResultArray results;
            if ((int)other.Intersect(other2, out results) != StateCodes.GetConstant(76860) || results.Size != StateCodes.GetConstant(76864))
            {
                throw new ApplicationException(ErrorTextHolder.Invoke());
            }
            return results.get_Item(StateCodes.GetConstant(76868)).XYZPoint;
        }

        /// <summary>
        /// Holds the instance methods behind the lazily cached static delegates used across the
        /// command. Each static field is filled on first use through the null-coalescing assignment
        /// pattern and then shared by all later runs.
        /// </summary>
        [Serializable]
        internal sealed class DelegateCache
        {
            public static Predicate<Element> ElementPredicate;

            public static Func<FamilyInstance, bool> FamilyPredicate;

            public static Func<FamilyInstance, bool> FamilyFilter;

            public static Action<FamilyInstance> FamilyAction;

            public static Func<Connector, Plane> ConnectorPlaneSelector;

            public static Func<FamilyInstance, double> FamilyLengthSelector;

            public static Func<double, double, bool> DoubleComparer;

            public static Func<(FamilyInstance element, XYZ location, double bendSize), bool> TupleFilter;

            public static Func<(FamilyInstance element, XYZ location, double bendSize), double> TupleLengthSelector;

            public static Func<(FamilyInstance element, XYZ location, double bendSize), (FamilyInstance element, XYZ location)> TupleProjector;

            public static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>
            /// A null element, or one that fails the helper check, the category check or the record
            /// lookup, gets the fallback constant. Otherwise the less-than test on the record value
            /// is turned into 0 or 1 and compared with a constant, so that constant decides which
            /// side of the threshold passes.
            /// </summary>
            internal bool IsArcElement(Element element)
            {
                if (element != null)
                {
                    if (StaticHolder0253.Invoke(element))
                    {
                        if ((int)ConnectorFilters.GetCategoryKind(element) == StateCodes.GetConstant(133808))
                        {
                            if (RecordHelpers.TryGetRecordValue(element, (ElementRecord)StateCodes.GetConstant(133812), out int recordValue, out bool _))
                            {
                                return (recordValue < StateCodes.GetConstant(133816) ? 1 : 0) == StateCodes.GetConstant(133820);
                            }
                        }
                    }
                }
                return StateCodes.GetConstant(133824) != 0;
            }

            /// <summary>
            /// IsPrimaryFlagSet, IsSecondaryFlagSet and SetFlag all use the parameter named by the
            /// same resource string. They differ only in the default value and scope constants
            /// passed.
            /// </summary>
            internal bool IsPrimaryFlagSet(FamilyInstance instance)
            {
                return ConnectorFilters.GetParameterValue<bool>(instance, ResourceStrings.GetString(260365), StateCodes.GetConstant(133828) != 0, (ParameterScope)StateCodes.GetConstant(133832));
            }

            internal bool IsSecondaryFlagSet(FamilyInstance instance)
            {
                return ConnectorFilters.GetParameterValue<bool>(instance, ResourceStrings.GetString(260365), StateCodes.GetConstant(133836) != 0, (ParameterScope)StateCodes.GetConstant(133840));
            }

            internal void SetFlag(FamilyInstance instance)
            {
                ConnectorFilters.SetParameterValue(instance, ResourceStrings.GetString(260365), StateCodes.GetConstant(133844) != 0, StateCodes.GetConstant(133848) != 0, (ParameterScope)StateCodes.GetConstant(133852));
            }

            internal Plane GetConnectorPlane(Connector connector)
            {
                return Sentinel025.Invoke(InstanceHolder30.Call(InstanceHolder0173.Call(connector)), Juniper2.Call(connector));
            }

            /// <summary>
            /// Reads a double parameter by its resource-string name, falling back to a constant
            /// default when the value is not available.
            /// </summary>
            internal double GetLengthParameter(FamilyInstance instance)
            {
                return ConnectorFilters.GetParameterValue<double>(instance, ResourceStrings.GetString(257607), StateCodes.GetDouble(133856), (ParameterScope)StateCodes.GetConstant(133864));
            }

            internal bool AreEqualWithinTolerance(double first, double second)
            {
                return DoubleTolerance.AreEqual(first, second, StateCodes.GetDouble(133868));
            }

            /// <summary>
            /// Removes the default tuples that IntersectWithBaseline returns on failure, because
            /// those carry a null element.
            /// </summary>
            internal bool HasFamilyInstance((FamilyInstance element, XYZ location, double bendSize) tuple)
            {
                return tuple.element != null;
            }

            /// <summary>
            /// Returns the bendSize component, which is the key used to order or compare tuples.
            /// </summary>
            internal double GetTupleDistance((FamilyInstance element, XYZ location, double bendSize) tuple)
            {
                return tuple.bendSize;
            }

            /// <summary>
            /// Drops bendSize and keeps only the instance and its projected point.
            /// </summary>
            internal (FamilyInstance element, XYZ location) ToInstancePoint((FamilyInstance element, XYZ location, double bendSize) tuple)
            {
                return (element: tuple.element, location: tuple.location);
            }
        }

        private sealed partial class ProcessingContext
        {
            public FamilyInstance[] Instances;

            public BendFamilyProcessor Configurator;

            public BendFamilyConfigurationData Configuration;

            /// <summary>
            /// Each entry holds arrays of elements, locations and angles as produced by
            /// ComputeBendPlacements.
            /// </summary>
            public (FamilyInstance[] elements, double[] locations, double[] angles)[] PlacementData;

            /// <summary>
            /// Cached per context, not statically, because the delegate is bound to this context's
            /// Configurator and Configuration.
            /// </summary>
            public Action<FamilyInstance> InstanceAction;

            internal void ProcessMatchingInstances()
            {
                FamilyInstance[] instances = Instances;
                Func<FamilyInstance, bool> filter = DelegateCache.FamilyFilter ?? (DelegateCache.FamilyFilter = DelegateCache.Instance.IsSecondaryFlagSet);
                SequenceHelpers.ForEach(instances.Where(filter), DelegateCache.FamilyAction ?? (DelegateCache.FamilyAction = DelegateCache.Instance.SetFlag));
            }

            /// <summary>
            /// Runs ApplyConfiguration once for each selected instance, in selection order.
            /// </summary>
            internal void ProcessAllInstances()
            {
                SequenceHelpers.ForEach(Instances, InstanceAction ?? (InstanceAction = ApplyConfiguration));
            }

            internal void ApplyConfiguration(FamilyInstance instance)
            {
                Configurator.ConfigureBend(instance, Configuration);
            }
        }

        private sealed class CollectionFilterContext
        {
            public List<FamilyInstance> Candidates;

            public Action<FamilyInstance> OnMatch;

            /// <summary>
            /// Passes the candidate list and the instance to ConfigurationHolder2 for the check.
            /// </summary>
            internal void CheckCandidate(FamilyInstance instance)
            {
                ConfigurationHolder2.Call(Candidates, instance);
            }
        }

        private sealed class IntersectionContext
        {
            public Line Baseline;

            /// <summary>
            /// Projects the connector intersection point onto Baseline. If projecting throws, or
            /// the value taken from the projection exceeds the threshold, it returns a default
            /// tuple with a null element. On success the tuple carries the projected point and a
            /// size taken from the projection.
            /// </summary>
            internal (FamilyInstance element, XYZ location, double bendSize) IntersectWithBaseline(FamilyInstance instance)
            {
                XYZ point = BendFamilyCommand.GetConnectorIntersection(instance);
                IntersectionResult projection;
                try
                {
                    projection = Baseline.Project(point);
                }
                catch
                {
                    return default;
                }
                if (!(TypeHolder016.Call(projection) > StateCodes.GetDouble(133996)))
                {
                    return (element: instance, location: projection.XYZPoint, bendSize: Sentinel034.Call(projection));
                }
                return default;
            }
        }

        /// <summary>
        /// The preset dialog keys are cast from constants to this enum rather than named directly.
        /// </summary>
        private enum PresetMode
        {
            Angle,
            Radius,
            Offset
        }
    }
}
