/*
 * Defines two Revit external commands and the types behind them. The configuration command reads
 * the stored sleeve settings from the active document, shows any load errors in a dialog, and then
 * writes the settings back to the document. The placement command has the user pick run elements
 * and then the walls or floors they cross, and collects everything into a PlacementContext.
 * PlaceSleeves then gives the builder the 3D view, turns the hosts into candidate openings, and
 * asks a finder for the sleeves of each picked run. Finally it places all sleeves in one call and
 * refreshes the connectors.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Properties;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Document = Autodesk.Revit.DB.Document;
namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around Execute, so any model change
    /// must run inside a transaction the command code opens itself.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class SleevesConfigurationCommand : CommandBase2
    {
        #region Fields

        /// <summary>
        /// This is static, so one value is shared by every instance of the command and lasts as
        /// long as the loaded assembly.
        /// </summary>
        internal static string HelpLinkUrl
        {
            get => _helpLinkUrl;
            set => _helpLinkUrl = value;
        }
        private static string _helpLinkUrl;

        #endregion

        #region Properties

        protected override string ButtonText { get; } = Resources.PlaceSleevesCommand_ButtonText;

        public override string ToolTip { get; } = Resources.PlaceSleevesCommand_InContextResourceString;

        protected override string LongDescription => Resources.PlaceSleevesCommand_AssemblyDescription;

        /// <summary>
        /// The embedded resource name is built by joining the resource base name, the namespace
        /// path separator, the base name again, a numeric suffix and the large-image ending. A new
        /// stream is requested each time the getter runs.
        /// </summary>
        public override Stream IconResource
        {
            get
            {
                return ResourceLoader2.GetResourceAsStream
                    (
                        Assembly.GetExecutingAssembly(),
                        Resources.TaRevitSleeveName
                        + ModuleSettings.AssemblyNamespaceStandardPathOpen
                        + Resources.TaRevitSleeveName
                        + 21635.ToString()
                        + Resources.LargeImage
                    );
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The settings are read through ActiveDocumentContext but stored into the document taken
        /// from commandData, so both must point to the same document for the data to round-trip.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData,
            ref string message, 
            ElementSet elements)
        {
            var existingData = JsonDeserializer
                .RetrieveDataOfType<SleevesConfigurationData>
                (
                    ActiveDocumentContext.ActiveDocument
                );

            string[] loadErrors;

            // RetrieveErrors returns true when loading produced errors and hands them out in
            // loadErrors. The dialog only reports them and does not stop the command.
            if (existingData.RetrieveErrors
                (
                    ActiveDocumentContext.ActiveDocument,
                    out loadErrors
                )
               )
            {
                MessageDialog.Show
                (
                    existingData.FormatErrors
                    (
                        loadErrors,
                        Resources.alleBex_Revit_Sleeve_Placement_Title_Text
                    ),
                    MessageIcons.Value
                );
            }

            // The store runs whether or not errors were shown, so the document always ends up with
            // the settings object written back.
            JsonDeserializer
                .StoreDataOfType<SleevesConfigurationData>
                (
                    commandData.Application.ActiveUIDocument.Document
                );

            // The command reports success on every path, including after a load error.
            return Result.Succeeded;
        }

        #endregion
    }

    /// <summary>
    /// An immutable bundle of one sleeve placement, its three buffer distances and its computed
    /// width, depth and radius.
    /// </summary>
    internal readonly struct SleeveDimensions
    {
        #region Constructors
        public SleeveDimensions(Sleeve placement,
            double widthBuffer,
            double lengthBuffer,
            double heightBuffer,
            double calculatedWidth,
            double calculatedDepth,
            double calculatedRadius)
        {
            Placement = placement;
            LengthBuffer = lengthBuffer;
            WidthBuffer = widthBuffer;
            HeightBuffer = heightBuffer;
            CalculatedWidth = calculatedWidth;
            CalculatedDepth = calculatedDepth;
            CalculatedRadius = calculatedRadius;
        }
        #endregion

        #region Properties
        public Sleeve Placement { get; }

        public double LengthBuffer { get; }

        public double WidthBuffer { get; }
        public double HeightBuffer { get; }

        public double CalculatedWidth { get; }

        public double CalculatedDepth { get; }

        public double CalculatedRadius { get; }
        #endregion

        #region Methods
        /// <summary>
        /// The constructor takes widthBuffer before lengthBuffer, but deconstruction yields
        /// LengthBuffer second (as bufferDistance) and WidthBuffer third. Positional deconstruction
        /// must follow this order, not the constructor's.
        /// </summary>
        public void Deconstruct(out Sleeve placement,
            out double bufferDistance,
            out double widthBuffer,
            out double heightBuffer,
            out double calculatedWidth,
            out double calculatedDepth,
            out double calculatedRadius)
        {
            placement = Placement;
            bufferDistance = LengthBuffer;
            widthBuffer = WidthBuffer;
            heightBuffer = HeightBuffer;
            calculatedWidth = CalculatedWidth;
            calculatedDepth = CalculatedDepth;
            calculatedRadius = CalculatedRadius;
        }
        #endregion
    }

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class SleevePlacementCommand : CommandBase2
    {
        #region Fields
        internal static string HelpLinkUrl
        {
            get => _helpLinkUrl;
            set => _helpLinkUrl = value;
        }
        private static string _helpLinkUrl;

        /// <summary>
        /// Being static, the remembered view name carries over between runs of the command in the
        /// same session.
        /// </summary>
        private static string LastSelectedIntersectionViewName
        {
            get => _lastSelectedIntersectionViewName;
            set => _lastSelectedIntersectionViewName = value;
        }
        private static string _lastSelectedIntersectionViewName;
        #endregion

        #region Properties
        protected override string ButtonText { get; } = Resources.PlaceSleevesManualCommand_ButtonText;

        public override string ToolTip { get; } = Resources.PlaceSleevesManualCommand_InContextResourceString;

        protected override string LongDescription => Resources.PlaceSleevesManualCommand_AssemblyDescription;

        public override Stream IconResource
        {
            get
            {
                // The name is assembled the same way as in the configuration command, but with a
                // fixed base name and an .ico ending.
                return ResourceLoader2.GetResourceAsStream(Assembly.GetExecutingAssembly(),
                    "ta_rs" + ModuleSettings.AssemblyNamespaceStandardPathOpen + "ta_rs" + 21688.ToString() + ".ico");
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The user picks the runs, then the walls and floors they pass through; a sleeve is placed at each
        /// crossing.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            // placedElementIds starts empty for each run. activeView wraps the document's current
            // view so a 3D view can be obtained from it later.
            var context = new PlacementContext
            {
                placedElementIds = new HashSet<ElementId>(),
                document = document,
                uiDocument = uiDocument,
                sleeveService = new SleeveBuilder(),
                activeView = new OptionSource(document.ActiveView),
                owner = this
            };

            // The runs are picked first and the hosts second. Cancelling either pick returns
            // Cancelled before any placement, and the runs already picked are discarded.
            try
            {
                // Each picked Reference is turned into its Element through document.GetElement.
                context.selectedElements = uiDocument.Selection.PickObjects(ObjectType.Element, SleevesResources.SelectStraightsPrompt).Select(document.GetElement).ToArray();
                context.hostElements = uiDocument.Selection.PickObjects(ObjectType.Element, SleevesResources.SelectStructuralElementsPrompt).Select(document.GetElement).ToArray();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }

            // The result of PlaceSleeves, Succeeded or Cancelled, becomes the command's result.
            return context.PlaceSleeves();
        }

        /// <summary>
        /// The point comes from the element's LocationCurve, or from a connector line when the
        /// element has no location curve. The picked reference's GlobalPoint is then projected onto
        /// that curve. If neither source yields a curve, default (null for the XYZ class) is
        /// returned.
        /// </summary>
        internal static XYZ GetNearestCurvePoint(Element elem,
            Reference refElement)
        {
            var locationCurve = elem.Location as LocationCurve;

            var curve = locationCurve != null ? locationCurve.Curve : ConnectorFilters.GetConnectorLine(elem);

            if (curve == null)
            {
                return default;
            }

            var intersectionResult = curve.Project
                            (
                                refElement.GlobalPoint
                            );

            return intersectionResult.XYZPoint;
        }
        #endregion

        /// <summary>
        /// A mutable holder for the state of one command run. Its public fields are filled by
        /// Execute and read by the finder classes through their context field.
        /// </summary>
        private sealed class PlacementContext
        {
            public HashSet<ElementId> placedElementIds;
            public Document document;
            public UIDocument uiDocument;
            public bool replaceExisting;
            public Element[] selectedElements;
            public SleeveBuilder sleeveService;
            public ManualSleeveParameters manualParameters;
            public Element[] hostElements;
            public OptionSource activeView;
            public SleevePlacementCommand owner;

            /// <summary>
            /// A reference that resolves to no element is checked as InvalidElementId, so the
            /// answer is false unless that id was added to the set.
            /// </summary>
            internal bool ContainsElementId(Reference reference, XYZ point)
            {
                var element = document.GetElement(reference);

                return placedElementIds.Contains(element?.Id ?? ElementId.InvalidElementId);
            }

            /// <summary>
            /// The 3D view is handed to the builder before the openings are gathered from the
            /// hosts. The finder needs candidates set before the SelectMany below calls it.
            /// </summary>
            internal Result PlaceSleeves()
            {
                var finder = new ElementSleeveFinder { context = this };

                sleeveService.SetActiveView(activeView?.GetView3D());

                finder.candidates = sleeveService.GetOpenings(hostElements);

                // SelectMany flattens the sleeves found for every picked run into one sequence,
                // and WhereNotNull drops null entries before the array is built.
                Sleeve[] sleeves = Sequences.WhereNotNull(selectedElements.SelectMany(finder.GetElementSleeves)).ToArray();

                try
                {
                    // All sleeves go to the builder in one call, together with the transaction
                    // name taken from the owning command, the replaceExisting flag and a flag read
                    // from StateCodes.
                    sleeveService
                        .PlaceSleeves
                        (
                            document,
                            sleeves,
                            manualParameters,
                            owner.TransactionName,
                            replaceExisting,
                            StateCodes.GetConstant(119424) != 0
                        );
                }
                catch (System.OperationCanceledException)
                {
                    // This catches System.OperationCanceledException, not the Revit selection
                    // exception caught in Execute. When it fires, the connector update below is
                    // skipped.
                    return Result.Cancelled;
                }

                // Connectors are refreshed in the active UI document's document, and only after
                // placement finished without cancellation.
                ConnectorFilters.UpdateConnectors(ActiveDocumentContext.ActiveUIDocument.Document);

                return Result.Succeeded;
            }
        }

        /// <summary>
        /// Works like ElementSleeveFinder but accepts a FamilyInstance and passes a flag read from
        /// a different StateCodes entry.
        /// </summary>
        private sealed class InstanceSleeveFinder
        {
            public SleeveOpening[] candidates;
            public PlacementContext context;

            internal IEnumerable<Sleeve> GetFamilyInstanceSleeves(FamilyInstance instance)
            {
                return context.sleeveService.FindSleeves(null, instance, candidates, StateCodes.GetConstant(119436) != 0);
            }
        }

        /// <summary>
        /// GetElementSleeves is the per-element selector in PlaceSleeves. It gives FindSleeves a
        /// null first argument, the run element, the shared candidate openings and a flag read from
        /// StateCodes.
        /// </summary>
        private sealed class ElementSleeveFinder
        {
            public SleeveOpening[] candidates;
            public PlacementContext context;

            internal IEnumerable<Sleeve> GetElementSleeves(Element element)
            {
                return context.sleeveService.FindSleeves(null, element, candidates, StateCodes.GetConstant(119440) != 0);
            }
        }
    }
}
