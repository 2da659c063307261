using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    /// <summary>
    /// Finds where runs pass through walls and floors and places a sleeve family at each crossing.
    /// </summary>
    internal sealed partial class SleeveBuilder
    {
        private View3D activeView;

        private SleeveOpening[] openings = Array.Empty<SleeveOpening>();

        /// <summary>
        /// The linked documents of the active document by document key, with their link instance.
        /// </summary>
        internal Dictionary<string, (RevitLinkInstance, Document)> LinkedDocuments { get; } = new Dictionary<string, (RevitLinkInstance, Document)>();

        /// <summary>
        /// The levels of the document, lowest first.
        /// </summary>
        internal Level[] Levels { get; set; } = Array.Empty<Level>();

        internal void SetActiveView(View3D view)
        {
            activeView = view;
        }

        /// <summary>
        /// The hosts that a sleeve can pass through; the levels and links of the document are read again.
        /// </summary>
        internal SleeveOpening[] GetOpenings(Element[] hosts)
        {
            Document document = ActiveDocumentContext.ActiveDocument;
            Levels = ConnectorFilters.ForDocument(document);
            LinkedDocuments.Clear();
            foreach (RevitLinkInstance link in new FilteredElementCollector(document).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>())
            {
                Document linkDocument = link.GetLinkDocument();
                if (linkDocument != null)
                    LinkedDocuments[ConnectorFilters.GetDocumentKey(linkDocument)] = (link, linkDocument);
            }
            openings = hosts.Select(host => new SleeveOpening(this, host))
                .Where(DelegateCache.EntryMatcher ?? (DelegateCache.EntryMatcher = DelegateCache.Instance.MatchesEntry))
                .ToArray();
            return openings;
        }

        /// <summary>
        /// One sleeve for each opening that the element's run crosses: between the first and the last face it meets.
        /// Without a given rule, each sleeve takes the first rule of the document's configuration that accepts the
        /// run and the host.
        /// </summary>
        internal IEnumerable<Sleeve> FindSleeves(SleevePlacementDefinition definition, Element element, SleeveOpening[] candidates, bool manual)
        {
            SleevesConfigurationData configuration = definition == null ? JsonDeserializer.RetrieveDataOfType<SleevesConfigurationData>(element.Document) : null;
            Curve curve = (element.Location as LocationCurve)?.Curve ?? ConnectorFilters.GetConnectorLine(element);
            if (curve == null)
                yield break;
            foreach (SleeveOpening opening in candidates)
            {
                var hits = new List<(PlanarFace Face, IntersectionResult Result)>();
                foreach (PlanarFace face in opening.Faces)
                {
                    if (face.Intersect(curve, out IntersectionResultArray results) != SetComparisonResult.Overlap)
                        continue;
                    for (int i = 0; i < results.Size; i++)
                        hits.Add((face, results.get_Item(i)));
                }
                if (hits.Count < 2)
                    continue;
                var first = hits.OrderBy(hit => hit.Result.Parameter).First();
                var last = hits.OrderBy(hit => hit.Result.Parameter).Last();
                yield return new Sleeve
                {
                    Structure = opening,
                    PassThrough = new SleeveEnumerator(element),
                    Face1 = first.Face,
                    Face2 = last.Face,
                    Intersection1 = first.Result.XYZPoint,
                    Intersection2 = last.Result.XYZPoint,
                    PassThroughDistance = first.Result.XYZPoint.DistanceTo(last.Result.XYZPoint),
                    StructureThickness = opening.Thickness,
                    Definition = definition ?? configuration.SleevePlacementDefinitions?.FirstOrDefault(rule =>
                        (rule.RunSelectionFilter?.Matches(element) ?? true) && (rule.HostSelectionFilter?.Matches(opening.Element) ?? true)),
                };
            }
        }

        /// <summary>
        /// Places every sleeve in one transaction; sleeves already placed are replaced when asked. Messages of
        /// sleeves that could not be placed go to the log.
        /// </summary>
        internal void PlaceSleeves(Document document, Sleeve[] sleeves, ManualSleeveParameters manualParameters, string transactionName, bool replaceExisting, bool manual)
        {
            SleevesConfigurationData configuration = JsonDeserializer.RetrieveDataOfType<SleevesConfigurationData>(document);
            var messages = new List<string>();
            ConnectorFilters.RunInTransaction(document, transactionName, () =>
            {
                foreach (Sleeve sleeve in sleeves)
                {
                    if (replaceExisting && sleeve.PlacedSleeve != null)
                    {
                        document.Delete(sleeve.PlacedSleeve.Id);
                        sleeve.PlacedSleeve = null;
                    }
                    string message = PlaceSleeve(document, configuration, sleeve, manualParameters, null, null, null).Message;
                    if (!string.IsNullOrEmpty(message))
                        messages.Add(message);
                }
            });
            foreach (string message in messages)
                LogManager.Create().Write(message);
        }

        internal static bool MatchesSleeveSymbol(FamilySymbol symbol) =>
            symbol.FamilyName.IndexOf(SleevesResources.Sleeve, StringComparison.OrdinalIgnoreCase) >= 0;

        internal static bool MatchesPrimarySymbol(FamilySymbol symbol) =>
            symbol.FamilyName.IndexOf(SleevesResources.PlacementGroup_BoxOut, StringComparison.OrdinalIgnoreCase) >= 0;

        /// <summary>
        /// Sleeves whose directions agree to three decimals share a key.
        /// </summary>
        internal static string FormatDirectionKey(XYZ direction) =>
            direction == null ? "" : string.Format(CultureInfo.InvariantCulture, "{0:F3},{1:F3},{2:F3}", direction.X, direction.Y, direction.Z);

        internal (Level, XYZ) FindLevel(SleevesConfigurationData configuration, XYZ point, IEnumerable<Element> elements) =>
            ResolveLevelAndPoint(configuration, point, elements);

        /// <summary>
        /// The level of the first element that has one, else the highest level at or below the point.
        /// </summary>
        private (Level Level, XYZ Point) ResolveLevelAndPoint(SleevesConfigurationData configuration, XYZ point, IEnumerable<Element> elements)
        {
            Level level = elements.Where(element => element != null).Select(ConnectorFilters.GetLevel).FirstOrDefault(ConnectorFilters.IsValidLevel)
                ?? Levels.LastOrDefault(candidate => candidate.Elevation <= point.Z)
                ?? Levels.FirstOrDefault();
            return (level, point);
        }

        /// <summary>
        /// The named type of the named family; the family is loaded from its file when it is not in the document.
        /// </summary>
        private static FamilySymbol FindOrLoadSymbol(Document document, string familyName, string typeName, string familyPath, out bool familyMissing, bool activate)
        {
            familyMissing = false;
            FamilySymbol symbol = ConnectorFilters.FindSymbol(document, typeName, null, familyName, null);
            if (symbol == null && !string.IsNullOrEmpty(familyPath))
            {
                if (File.Exists(familyPath) && document.LoadFamily(familyPath, out Family _))
                    symbol = ConnectorFilters.FindSymbol(document, typeName, null, familyName, null);
                else
                    familyMissing = true;
            }
            if (symbol != null && activate && !symbol.IsActive)
                symbol.Activate();
            return symbol;
        }

        private static string BuildMissingFamilyMessage(string familyPath) =>
            string.Format(SleevesResources.SleeveFamilyNotLoadedError, familyPath);

        private static bool IsBoxOut(FamilySymbol symbol) => MatchesPrimarySymbol(symbol);

        /// <summary>
        /// One box-out at the centre of the outline of all the sleeves, on the host of the first. It keeps its
        /// family's default size: the first commit names no size parameters, so the outline's corners are dropped.
        /// </summary>
        private FamilyInstance PlaceBoxOut(Document document, SleevesConfigurationData configuration, Sleeve[] sleeves, BoxOutPlacementDefinition definition, ManualSleeveParameters manualParameters)
        {
            FamilySymbol symbol = definition == null
                ? FindOrLoadSymbol(document, manualParameters?.FamilyName, manualParameters?.TypeName, null, out _, false)
                : FindOrLoadSymbol(document, definition.FamilyName, definition.FamilyType, definition.FilePathExpanded, out _, false);
            if (symbol == null)
                return null;
            Sleeve first = sleeves[0];
            double size = definition == null ? manualParameters?.Size ?? 0.0 : definition.IncrementWidthValue;
            (_, XYZ center) = GetSleeveOutline(sleeves, size, definition != null && definition.EvaluateInsulation);
            Element source = first.PassThrough?.Element;
            (Level level, XYZ point) = ResolveLevelAndPoint(configuration, center, Sequences.YieldSingle(source));
            FamilyInstance instance = document.Create.NewFamilyInstance(point, symbol, first.Structure?.Element, level, StructuralType.NonStructural);
            AlignSleeveToFace(instance, first.Face1, first.Face1.FaceNormal, source);
            return instance;
        }

        /// <summary>
        /// Records the placed fitting on the sleeve it was placed for, and only that: the record's size, offsets
        /// and measures are dropped, as the first commit names no sleeve size parameters to write them to, so
        /// the placed sleeve keeps its family's default size.
        /// </summary>
        private static void CommitSleeve(FamilyInstance fitting, SleevesConfigurationData configuration, DisplayRecord record, bool first, bool second)
        {
            record.Sleeve.PlacedSleeve = fitting;
        }

        /// <summary>
        /// The rectangle on the first face of the sleeves that holds all their runs, made larger by the size, and
        /// its centre.
        /// </summary>
        private static (XYZ[] Corners, XYZ Center) GetSleeveOutline(Sleeve[] sleeves, double size, bool includeInsulation)
        {
            PlanarFace face = sleeves[0].Face1;
            XYZ origin = sleeves[0].Intersection1;
            XYZ xAxis = face?.XVector ?? XYZ.BasisX;
            XYZ yAxis = face?.YVector ?? XYZ.BasisY;
            double minU = double.MaxValue, maxU = double.MinValue, minV = double.MaxValue, maxV = double.MinValue;
            foreach (Sleeve sleeve in sleeves)
            {
                XYZ offset = sleeve.Intersection1 - origin;
                double halfWidth = ((sleeve.PassThrough?.FullWidth ?? 0.0) + (includeInsulation ? sleeve.PassThrough?.InsulationWidth ?? 0.0 : 0.0) + size) / 2.0;
                double halfHeight = ((sleeve.PassThrough?.Height ?? 0.0) + (includeInsulation ? sleeve.PassThrough?.InsulationWidth ?? 0.0 : 0.0) + size) / 2.0;
                double u = offset.DotProduct(xAxis);
                double v = offset.DotProduct(yAxis);
                minU = Math.Min(minU, u - halfWidth);
                maxU = Math.Max(maxU, u + halfWidth);
                minV = Math.Min(minV, v - halfHeight);
                maxV = Math.Max(maxV, v + halfHeight);
            }
            XYZ[] corners =
            {
                origin + xAxis * minU + yAxis * minV,
                origin + xAxis * maxU + yAxis * minV,
                origin + xAxis * maxU + yAxis * maxV,
                origin + xAxis * minU + yAxis * maxV,
            };
            return (corners, origin + xAxis * ((minU + maxU) / 2.0) + yAxis * ((minV + maxV) / 2.0));
        }

        /// <summary>
        /// The corner's offsets from the fitting's origin along the fitting's three axes.
        /// </summary>
        private static (double, double, double) MeasureOffsets(Transform transform, PlanarFace face, XYZ corner)
        {
            XYZ offset = corner - transform.Origin;
            return (offset.DotProduct(transform.BasisX), offset.DotProduct(transform.BasisY), offset.DotProduct(transform.BasisZ));
        }

        /// <summary>
        /// The state of placing one sleeve: the run it is for and the fitting placed.
        /// </summary>
        private sealed class SleeveCalculator
        {
            public Document document;
            public SleeveEnumerator instance;
            public SleevePlacementDefinition definition;
            public XYZ origin;
            public FamilyInstance fitting;

            /// <summary>
            /// The width increment of the rule, or 0 when it is blank or not a number.
            /// </summary>
            internal double ComputeOffset(bool secondSide)
            {
                return DelegateCache.Instance.TryParseDouble(definition.IncrementWidthValueDisplayValue) ?? 0.0;
            }

            internal bool IsVisibleInView(ViewSection view)
            {
                return view != null && new FilteredElementCollector(document, view.Id).ToElementIds().Contains(fitting.Id);
            }
        }

        private sealed partial class PlacementState
        {
            /// <summary>
            /// Places the sleeves of the context's source element with the chosen rule.
            /// </summary>
            internal void PlaceSleeve(ProgressTrackerDialog dialog)
            {
                Sleeve[] sleeves = Context.Coordinator.FindSleeves(Placement, Context.SourceElement, Context.Coordinator.openings, Context.IsManual).ToArray();
                Context.Coordinator.PlaceSleeves(Context.ActiveDocument, sleeves, Context.ManualParameters, nameof(PlaceSleeve), false, Context.IsManual);
            }
        }
    }
}
