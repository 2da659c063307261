/*
 * A Revit external command that places a duct bank block family instance and records where the
 * conduits run through it. Execute validates and loads JSON settings stored in the document and
 * resolves a family symbol. It then opens one transaction and drives an interactive connector
 * query, whose prompt and mode depend on a single configuration value. The query calls back into
 * PlacementContext, which carries the document, configuration, symbol and origin to the placement
 * callbacks. GetConduitPoints projects conduits onto the block face and sorts them. PlaceConduits
 * encodes them into a string parameter and treats the first element as the reference point, so the
 * input order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.DuctBank;

// ReSharper disable once CheckNamespace
namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed partial class PlaceDuctBankCommand : CommandBase2
    {
        /// <summary>
        /// Runs once before the type is first used, so SupportedCategories is filled before any
        /// caller reads it; the array size and the entry set come from StateCodes values.
        /// </summary>
        static PlaceDuctBankCommand()
        {
            var categories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(72324));
            categories[StateCodes.GetConstant(72328)] = (BuiltInCategory)StateCodes.GetConstant(72332);
            SupportedCategories = categories;
        }

        protected override string ButtonText => InstanceHolder10315.Get();

        protected override string AvailabilityClassName => Tag45.Get();

        public override string FullClassName => ResourceStrings.GetString(303651);

        public override Stream IconResource => ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.GetString(303764));

        internal static BuiltInCategory[] SupportedCategories { get; }

        /// <summary>
        /// Each early return below happens before the transaction opens, so a failed check leaves
        /// the document unchanged.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var context = new PlacementContext();

            var uiDocument = commandData.Application.ActiveUIDocument;
            context.Document = uiDocument.Document;

            // Settings are validated before they are loaded; a failing result returns a result
            // code at once instead of loading a configuration that may be incomplete.
            if ((int)JsonDeserializer.ValidateSettings<DuctBankConfigurationData>(context.Document) != StateCodes.GetConstant(72092))
            {
                return (Result)StateCodes.GetConstant(72096);
            }

            context.Configuration = JsonDeserializer.LoadSettings<DuctBankConfigurationData>(context.Document);

            var selectionFilters = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(72100));
            // Connectable elements pass only when their category is in the held set; any other
            // element gets a fixed boolean from StateCodes.
            selectionFilters[StateCodes.GetConstant(72104)] = element => ConnectorFilters.IsConnectable(element)
                ? Sequences.IsAnyOf(ConnectorFilters.GetCategory(element), InstanceHolderTwo4.Get())
                : StateCodes.GetConstant(132980) != 0;
            var selectionFilter = new ElementFilter2(selectionFilters);

            // The block type is looked up from the configuration; if the cast yields no
            // FamilySymbol, the user is shown a message and nothing is placed.
            var blockType = OnyxMonitor.Invoke(context.Document, Birch.Invoke(context.Configuration));
            context.FamilySymbol = ObjectAsFamilySymbolCaster.AsFamilySymbol(blockType);

            if (context.FamilySymbol is null)
            {
                MessageDialog.Show(SelfInstanceHolder58.Get(), MessageIcons.Value);
                return (Result)StateCodes.GetConstant(72108);
            }

            // For one configuration mode, a value read from the UI document must also match before
            // placement may start.
            if ((int)Holder18.Invoke(context.Configuration) == StateCodes.GetConstant(72112))
            {
                if (!ValueMatcher.Invoke(StringEscaper.Invoke(StaticHolder0775.Invoke(uiDocument)), StateHolder152.Get()))
                {
                    MessageDialog.Show(SheetHolder006.Get(), MessageIcons.Value);
                    return (Result)StateCodes.GetConstant(72116);
                }
            }

            // All activation and placement happen inside this transaction; if an exception escapes
            // before Commit, disposing the started, uncommitted transaction rolls the changes
            // back.
            using (var transaction = new Transaction(context.Document, TransactionName))
            {
                transaction.Start();

                // Origin is set before the query runs because placement callbacks use the context
                // after this point.
                context.Origin = OriginSource.Value;

                // Activating the symbol changes the document, so it must run inside the started
                // transaction and before any instance of it is placed.
                if (!context.FamilySymbol.IsActive)
                {
                    context.FamilySymbol.Activate();
                }

                var prompt = (int)Holder18.Invoke(context.Configuration) == StateCodes.GetConstant(72120)
                    ? StaticHolder11412.Get()
                    : RoomBoundaryCache.Get();

                // The query is built fluently: it gets spacing settings from the configuration,
                // the selection filter from above, the chosen prompt and a level option.
                var query = new ConnectorQueries(ActiveDocumentContext.ActiveDocument, StateCodes.GetConstant(72124) != 0)
                    .WithSettings(new RecordType(
                        (SpacingMode)StateCodes.GetConstant(72128),
                        LayoutEngine3.Invoke(context.Configuration),
                        Tag18.Invoke(context.Configuration),
                        InstanceHolder0707.Invoke(context.Configuration),
                        StateCodes.GetConstant(72132) != 0))
                    .WithFilter(TypeHolder046.Get(), selectionFilter)
                    .WithPrompt(prompt)
                    .WithLevel((OptionFlags)StateCodes.GetConstant(72136));

                // One mode runs the query once and places a single element at the branch and
                // offset it returns. The other mode places through callbacks for each branch the
                // query reports.
                if ((int)Holder18.Invoke(context.Configuration) == StateCodes.GetConstant(72140))
                {
                    query.Run(null, StateCodes.GetConstant(72144) != 0);
                    var (branch, offset) = query.GetBranch();
                    var placement = query.CreatePlacement(branch, offset);
                    context.PlaceElement(placement);
                }
                else
                {
                    // The same configuration value is passed for the first two margins;
                    // AddElementId is called back once per branch to place that element.
                    query.WithMargins(
                        SingletonHolder20.Invoke(context.Configuration),
                        SingletonHolder20.Invoke(context.Configuration),
                        Holder0594.Invoke(context.Configuration),
                        context.AddElementId);
                    query.Run(context.IsPlacementCandidate, StateCodes.GetConstant(72148) != 0);
                }

                // Commit is reached only when the query returns normally.
                transaction.Commit();
                return (Result)StateCodes.GetConstant(72152);
            }
        }

        /// <summary>
        /// Encodes a cover and conduit layout as a list of integers: horizontal cover, vertical
        /// cover, first conduit size, origin X, origin Y. Each further conduit adds its size and
        /// its X and Y offsets from the origin. For example, an origin X index of 10 and a conduit
        /// X index of 14 give a stored offset of 4. An empty conduits array makes First throw.
        /// </summary>
        internal static void PlaceConduits(FamilyInstance host, double horizontalCover, double verticalCover, ConduitPoint[] conduits)
        {
            var ductBankSettings = JsonDeserializer.LoadSettings<DuctBankConfigurationData>(ActiveDocumentContext.ActiveDocument);
            var tolerance = SingletonHolder11413.Get(SharedHolder0462.Invoke(ductBankSettings), StateCodes.GetDouble(72156));

            // Rounds to the tolerance derived from the stored settings; every coordinate and cover
            // passes through this before it becomes an index.
            double RoundToTolerance(double value) =>
                DoubleTolerance.Round(value, tolerance, StateCodes.GetConstant(72292), StateCodes.GetConstant(72296) != 0);

            var first = conduits.First();
            var origin = (first.X, first.Y);

            var parameterSummary = new List<int>();
            parameterSummary.Add(RoundToIndex(RoundToTolerance(horizontalCover)));
            parameterSummary.Add(RoundToIndex(RoundToTolerance(verticalCover)));
            parameterSummary.Add(RoundToIndexAwayFromZero(ConnectorFilters.GetSizeOrConnectorValue(first.Conduit, StateCodes.GetConstant(72164) != 0, StateCodes.GetConstant(72168) != 0, StateCodes.GetDouble(72172), StateCodes.GetConstant(72180) != 0)));
            parameterSummary.Add(RoundToIndex(RoundToTolerance(origin.X)));
            parameterSummary.Add(RoundToIndex(RoundToTolerance(origin.Y)));

            // The points after the skipped count are stored relative to the first point rather
            // than as absolute positions.
            foreach (var conduitPoint in conduits.Skip(StateCodes.GetConstant(72184)))
            {
                parameterSummary.Add(RoundToIndexAwayFromZero(ConnectorFilters.GetSizeOrConnectorValue(conduitPoint.Conduit, StateCodes.GetConstant(72188) != 0, StateCodes.GetConstant(72192) != 0, StateCodes.GetDouble(72196), StateCodes.GetConstant(72204) != 0)));
                // Both coordinates are turned into indices before subtracting, so the offset is an
                // exact integer difference and rounding does not drift between conduits.
                parameterSummary.Add(RoundToIndex(RoundToTolerance(conduitPoint.X)) - RoundToIndex(RoundToTolerance(origin.X)));
                parameterSummary.Add(RoundToIndex(RoundToTolerance(conduitPoint.Y)) - RoundToIndex(RoundToTolerance(origin.Y)));
            }

            // The integers are joined into one string with two separator characters and written to
            // the host through SetStringParameter.
            SetStringParameter(host, Holder1134.Invoke(SelfInstanceHolder026.Get(), parameterSummary.OfType<object>(), (char)StateCodes.GetConstant(72208), (char)StateCodes.GetConstant(72212)));
        }

        internal static void SetStringParameter(FamilyInstance host, string value)
        {
            ConnectorFilters.SetParameterValue(host, ResourceStrings.GetString(258648), value, StateCodes.GetConstant(72216) != 0, (ParameterScope)StateCodes.GetConstant(72220));
        }

        /// <summary>
        /// Width comes from horizontal cover plus a multiple of one configuration value. Height
        /// comes from vertical cover plus two configuration values. Each is rounded to its own
        /// configured tolerance.
        /// </summary>
        private static (double, double) CalculateBlockSize(DuctBankConfigurationData configuration, double horizontalCover, double verticalCover)
        {
            return (
                DoubleTolerance.Round(horizontalCover + StateCodes.GetDouble(72224) * InstanceHolder0467.Invoke(configuration), SpacingTolerance.Invoke(configuration), StateCodes.GetConstant(72232), StateCodes.GetConstant(72236) != 0),
                DoubleTolerance.Round(verticalCover + SingletonHolder0745.Invoke(configuration) + SelfHolder0312.Invoke(configuration), ExportJob2.Invoke(configuration), StateCodes.GetConstant(72240), StateCodes.GetConstant(72244) != 0));
        }

        /// <summary>
        /// Finds the block's reference face and a work plane on it, then intersects each conduit's
        /// location line with that plane. Conduits whose lines miss the plane are dropped.
        /// </summary>
        internal static ConduitPoint[] GetConduitPoints(FamilyInstance host, IEnumerable<Conduit> conduits)
        {
            // Only planar faces whose vector matches one derived from the host are kept; the
            // highest-ranked one is chosen, and First throws if none match.
            var candidateFaces = ConnectorFilters.ToContext(host, null, StateCodes.GetConstant(72248) != 0).GetPlanarFaces()
                .Where(face => ValueMatcher.Invoke(FaceVectorReader.Invoke(face), StaticHolder773.Invoke(host)));
            var blockFace = candidateFaces.OrderByDescending(face => ConstantHolder040.Invoke(face)).First();

            // Width and height are read from instance parameters, with defaults used when the
            // parameter cannot be read.
            var blockWidth = ConnectorFilters.GetParameterValue<double>(host, ResourceStrings.GetString(303801), StateCodes.GetDouble(72252), (ParameterScope)StateCodes.GetConstant(72260));
            var blockHeight = ConnectorFilters.GetParameterValue<double>(host, ResourceStrings.GetString(303812), StateCodes.GetDouble(72264), (ParameterScope)StateCodes.GetConstant(72272));

            // The host's location point is shifted along the face's two directions by the height
            // and width, each divided by a constant, then projected onto the face plane to become
            // the work plane origin.
            var offsetFromOrientationFace = ConstantHolder572.Get(
                ConstantHolder572.Get(
                    PointExtractor.Invoke(LocationPointCasts.CastToLocationPoint(SharedHolder062.Invoke(host))),
                    Holder01.Get(blockHeight / StateCodes.GetDouble(72276), SentinelType96.Invoke(blockFace))),
                Holder01.Get(blockWidth / StateCodes.GetDouble(72284), SingletonHolder1034.Invoke(blockFace)));
            offsetFromOrientationFace = ConnectorFilters.ProjectOntoPlane(PlaneCast.ToPlane(SingletonHolder0246.Invoke(blockFace)), offsetFromOrientationFace);

            var workPlane = SelfHolder0124.Get(offsetFromOrientationFace, SentinelType96.Invoke(blockFace), SingletonHolder1034.Invoke(blockFace));

            return Sequences.WhereNotNull(conduits.Select(conduit =>
                {
                    // A null intersection returns null here, and WhereNotNull removes it, so the
                    // result may hold fewer points than the conduits passed in.
                    var intersection = ConnectorFilters.IntersectLineWithPlane(workPlane, ConnectorFilters.GetLocationLine(conduit));
                    if (intersection is null)
                    {
                        return null;
                    }

                    UV uv = default;
                    double distance = default;
                    // Fills uv and distance through ref parameters; only uv is used for the
                    // point's coordinates.
                    StateHolder552.Invoke(workPlane, intersection, ref uv, ref distance);

                    // Both plane coordinates are rounded to fixed tolerances, so conduits that
                    // differ only by tiny amounts sort and encode the same way.
                    return new ConduitPoint(
                        conduit,
                        DoubleTolerance.Round(Tag75.Invoke(uv), StateCodes.GetDouble(133120), StateCodes.GetConstant(133128), StateCodes.GetConstant(133132) != 0),
                        DoubleTolerance.Round(SelfInstanceHolder1094.Invoke(uv), StateCodes.GetDouble(133136), StateCodes.GetConstant(133144), StateCodes.GetConstant(133148) != 0));
                }))
                .OrderByDescending(point => point.Y)
                .ThenBy(point => point.X)
                .ToArray();
        }

        /// <summary>
        /// Divides by a fixed step and rounds with the configured midpoint rule; the result is cast
        /// to int.
        /// </summary>
        internal static int RoundToIndex(double value)
        {
            return (int)Math.Round(value / StateCodes.GetDouble(72300), (MidpointRounding)StateCodes.GetConstant(72308));
        }

        /// <summary>
        /// Uses its own step and midpoint rule, which are applied to conduit sizes in
        /// PlaceConduits.
        /// </summary>
        internal static int RoundToIndexAwayFromZero(double value)
        {
            return (int)Math.Round(value / StateCodes.GetDouble(72312), (MidpointRounding)StateCodes.GetConstant(72320));
        }

        /// <summary>
        /// Represents a conduit's position projected onto the duct bank block face as x and y coordinate values.
        /// </summary>
        internal sealed record ConduitPoint(Element Conduit, double X, double Y);

        private sealed partial class PlacementContext
        {
            /// <summary>
            /// Loaded in Execute after validation; callbacks read it to decide placement mode.
            /// </summary>
            public DuctBankConfigurationData Configuration;

            public Document Document;

            public FamilySymbol FamilySymbol;

            public XYZ Origin;

            /// <summary>
            /// Converts the branch reported by the query into placement information and places the
            /// element at once.
            /// </summary>
            internal void AddElementId(BranchPlacementContext branch)
            {
                PlaceElement(PlacementInfoConverter.Invoke(branch));
            }

            /// <summary>
            /// Elements not in the cached view are accepted through IsAllowed in one configuration
            /// mode and get a fixed value otherwise. Elements in the view get a separate fixed
            /// value.
            /// </summary>
            internal bool IsPlacementCandidate(Element element)
            {
                if (!ConnectorFilters.IsInView(element, ViewCache.View))
                {
                    if ((int)Holder18.Invoke(Configuration) == StateCodes.GetConstant(132988))
                    {
                        return IsAllowed(element);
                    }

                    return StateCodes.GetConstant(132992) != 0;
                }

                return StateCodes.GetConstant(132996) != 0;
            }
        }
    }
}
