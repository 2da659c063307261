/*
 * Runs an interactive Revit command that repeatedly asks the user to pick runs of elements, and
 * sometimes a source run, an edge or a plane. Inside one transaction per pass it aligns their
 * elevation and/or spaces them. Preferences are loaded once before the loop. They are reloaded
 * after each pass unless ContinuouslyAlign is set, and the spacing configuration is created once
 * and reused. The loop ends when a pick is cancelled, when the preferences load as null, or after
 * an error message. In every case the command returns the same table-derived result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// Subclasses can override LoadPreferences and CreateConfiguration to supply their own
    /// preferences and spacing configuration.
    /// </summary>
    internal abstract class AlignRunCommand : RibbonCommandBase
    {
        protected AlignRunCommand()
            : base()
        {
        }

        /// <summary>
        /// Enabled whenever the constant table value is nonzero.
        /// </summary>
        protected override bool IsEnabledForRun =>
            ConstantTable.GetInt32(1808) != 0;

        protected override Result FinalResult =>
            (Result)ConstantTable.GetInt32(1812);

        /// <summary>
        /// Called once before the loop and again after each pass while ContinuouslyAlign is false,
        /// so preference edits made between passes take effect.
        /// </summary>
        protected virtual AlignmentAndSpacingPreferences LoadPreferences()
        {
            return PreferencesReader.Read(CommandPreferences.Current());
        }

        /// <summary>
        /// The base supplies no configuration, so SpaceElements receives null unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual RunAlignmentConfigurationDataBase CreateConfiguration()
        {
            return null;
        }

        /// <summary>
        /// Static and backed by the preferences class, so the value is shared by all instances.
        /// When true, prompts get a suffix and preferences are kept between passes.
        /// </summary>
        internal static bool ContinuouslyAlign
        {
            get => AlignmentAndSpacingPreferences.ContinuousAlignmentActive;
            set => AlignmentAndSpacingPreferences.ContinuousAlignmentActive = value;
        }

        protected override Result Execute(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            UIDocument uiActiveDocument = commandData.Application.ActiveUIDocument;
            Document activeDocument = uiActiveDocument.Document;
            View view = uiActiveDocument.ActiveView;
            // Created once and passed unchanged to SpaceElements in every pass.
            RunAlignmentConfigurationDataBase raconfigurationData = CreateConfiguration();
            AlignmentAndSpacingPreferences alignmentAndSpacingPreferences = LoadPreferences();
            while (true)
            {
                // Reset at the start of each pass so a previous pass's source, runs or edge line
                // cannot carry over.
                Element sourceElement = null;
                RunElementHelper.RunElement alignedRun = null;
                List<RunElementHelper.RunElement> runs = null;
                Line alignmentLine = null;
                // Null preferences end the loop, and the command then returns its result.
                if (alignmentAndSpacingPreferences == null)
                {
                    break;
                }

                // Read per pass: align enables elevation alignment, space enables spacing, and
                // isSpaced is handed to every RunElementHelper call.
                bool isSpaced = SpacingStateReader.Read(alignmentAndSpacingPreferences);
                bool align = ElevationAlignmentReader.Read(alignmentAndSpacingPreferences);
                bool space = ConduitSpacingReader.Read(alignmentAndSpacingPreferences);

                // A cancelled pick anywhere in this block ends the whole command through the catch
                // below, not just the current pass.
                try
                {
                    alleBex.Core.Revit.SelectionFilter.SelectionFilter selFilter;
                    // Built from the current selection settings and used by both run picks below.
                    ElementFilter2 runSelectionFilter = SelectionSettingsFactory
                        .Create(SelectionSettingsSource.Current(), activeDocument)
                        .GetSelectionFilter(
                            (SelectionConfigurationFeatures)ConstantTable.GetInt32(1816),
                            out selFilter);
                    runSelectionFilter.Where(element => NumberFormatter.IsAlignable(element));

                    string promptSuffix = ContinuouslyAlign ? AlignRunText.ContinuousPromptSuffix() : "";

                    bool picking = ConstantTable.GetInt32(1820) != 0;
                    // Repeats after a failed TryCreateRun, with a warning, and starts again from a
                    // fresh source pick.
                    while (picking)
                    {
                        sourceElement = null;
                        // A separate source pick happens only when spacing is on or alignment is
                        // based on the source run. Otherwise the source becomes the first selected
                        // element.
                        if (space || align && AlignmentBasisReader.Read(alignmentAndSpacingPreferences) == AlignmentBasis.SourceRun)
                        {
                            string selectionPrompt;
                            // The alignment prompt is used only when align is on and the basis is
                            // SourceRun. For example, with space on and align off, the spacing
                            // prompt is shown.
                            if (!align || AlignmentBasisReader.Read(alignmentAndSpacingPreferences) != AlignmentBasis.SourceRun)
                            {
                                selectionPrompt = AlignRunText.SelectSpacingSourcePrompt();
                            }
                            else
                            {
                                selectionPrompt = AlignRunText.SelectAlignmentSourcePrompt();
                            }

                            sourceElement = activeDocument.GetElement(
                                uiActiveDocument.Selection.PickObject(
                                    (ObjectType)ConstantTable.GetInt32(1824),
                                    runSelectionFilter,
                                    Misc.AddInName(selectionPrompt, promptSuffix)).ElementId);
                        }

                        IEnumerable<Element> selectedElements;
                        // An empty pick shows a warning and asks again, so after this loop First
                        // always finds an element.
                        do
                        {
                            IList<Reference> selection = uiActiveDocument.Selection.PickObjects(
                                (ObjectType)ConstantTable.GetInt32(1828),
                                runSelectionFilter,
                                Misc.AddInName(AlignRunText.SelectRunsPrompt(), promptSuffix));
                            // Select is lazy, so GetElement runs again on each later enumeration
                            // by Any, First and TryCreateRun.
                            selectedElements = selection.Select(reference => activeDocument.GetElement(reference.ElementId));
                            if (!selectedElements.Any())
                            {
                                MessageBoxPresenter.ShowWarning(AlignRunText.NoRunsSelectedMessage(), null);
                            }
                        } while (!selectedElements.Any());

                        if (sourceElement == null)
                        {
                            sourceElement = selectedElements.First();
                        }

                        // On success, alignedRun describes the source and runs holds the selected
                        // elements.
                        if (RunElementHelper.TryCreateRun(sourceElement, selectedElements, isSpaced, out alignedRun, out runs))
                        {
                            picking = ConstantTable.GetInt32(1832) != 0;
                        }
                        else
                        {
                            MessageBoxPresenter.ShowWarning(AlignRunText.InvalidRunsMessage(), null);
                        }
                    }

                    picking = ConstantTable.GetInt32(1836) != 0;
                    // Edge picking happens only when align is on and the alignment basis equals
                    // the table value.
                    while (picking && align
                                   && (int)AlignmentBasisReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1868))
                    {
                        Reference sourceReference = uiActiveDocument.Selection.PickObject(
                            (ObjectType)ConstantTable.GetInt32(1840),
                            Misc.AddInName(AlignRunText.SelectEdgePrompt(), promptSuffix));
                        Element edgeElement = activeDocument.GetElement(sourceReference);
                        // A null projection leaves the edge's own line unprojected.
                        ViewProjection projection = NumberFormatter.GetViewProjection(edgeElement, view, ConstantTable.GetInt32(1844) != 0);
                        Edge edge = edgeElement.GetGeometryObjectFromReference(sourceReference) as Edge;
                        alignmentLine = null;
                        // Only straight edges yield a line; a curved edge leaves alignmentLine
                        // null.
                        Line curveLine = edge.AsCurve() as Line;
                        if (curveLine != null)
                        {
                            alignmentLine = projection != null
                                ? Line.CreateBound(
                                    projection.ProjectStart(curveLine.GetEndPoint(0)),
                                    projection.ProjectEnd(curveLine.GetEndPoint(1)))
                                : curveLine;
                        }

                        bool invalidLine;
                        if (alignmentLine == null)
                        {
                            // For a non-line edge, validity comes straight from the table value.
                            invalidLine = ConstantTable.GetInt32(1848) != 0;
                        }
                        else
                        {
                            // For a line, validity depends on whether its direction's Z component
                            // is almost equal to a table value, using the default tolerance
                            // because null is passed.
                            double directionZ = alignmentLine.Direction.Z;
                            double expectedZ = ConstantTable.GetDouble(1852);
                            double? tolerance = null;
                            invalidLine = (NumericComparison.IsAlmostEqual(directionZ, expectedZ, tolerance) ? 1 : 0) == ConstantTable.GetInt32(1860);
                        }

                        if (invalidLine)
                        {
                            MessageBoxPresenter.ShowWarning(AlignRunText.InvalidEdgeMessage(), null);
                        }
                        else
                        {
                            picking = ConstantTable.GetInt32(1864) != 0;
                        }
                    }

                    if (align && (int)AlignmentBasisReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1872))
                    {
                        // A plane is requested only when no id is stored. The chosen id is saved
                        // to preferences, so later passes reuse it without asking.
                        if (ReferencePlaneIdReader.Read(alignmentAndSpacingPreferences) == PreferencesFactory.FromElementId(PreferencesCatalog.EmptyId()))
                        {
                            Selection selection = uiActiveDocument.Selection;
                            int objectType = ConstantTable.GetInt32(1876);
                            // The predicate array is sized from the table and filled at one index
                            // with a category test against the alignable categories.
                            Predicate<Element>[] predicates = new Predicate<Element>[ConstantTable.GetInt32(1880)];
                            predicates[ConstantTable.GetInt32(1884)] = element => CategoryMatching.IsMatch(
                                element.Category,
                                CategoryLookups.Resolve(AlignableCategories.All()));
                            Reference planeReference = selection.PickObject(
                                (ObjectType)objectType,
                                new ElementFilter2(predicates),
                                Misc.AddInName(AlignRunText.SelectReferencePlanePrompt(), promptSuffix));
                            PreferencesSaver.Save(alignmentAndSpacingPreferences, PreferencesFactory.FromElementId(planeReference.ElementId));
                        }
                    }
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    break;
                }

                // All model changes of one pass happen in this single transaction.
                using (Transaction transaction = new Transaction(activeDocument, TransactionName))
                {
                    try
                    {
                        transaction.Start();
                        if (align)
                        {
                            // Target order: the picked edge line first, then the stored offset,
                            // then the stored plane's elevation.
                            if (alignmentLine != null)
                            {
                                alignedRun = RunElementHelper.AlignToLine(
                                    alignedRun,
                                    alignmentLine,
                                    activeDocument,
                                    (int)AlignmentTypeReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1888),
                                    isSpaced);
                            }
                            else if ((int)AlignmentBasisReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1892))
                            {
                                alignedRun = RunElementHelper.AlignToOffset(
                                    alignedRun,
                                    OffsetReader.Read(alignmentAndSpacingPreferences),
                                    activeDocument,
                                    (int)AlignmentTypeReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1896),
                                    isSpaced);
                            }
                            else if ((int)AlignmentBasisReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1900))
                            {
                                ReferencePlane referencePlane = activeDocument.GetElement(
                                    ElementIdParser.Parse(ReferencePlaneIdReader.Read(alignmentAndSpacingPreferences))) as ReferencePlane;
                                XYZ selectedPoint = alignedRun.StartPoint;
                                // The Z of the start point is replaced by a table value, so only X
                                // and Y locate the elevation query on the plane.
                                selectedPoint = new XYZ(selectedPoint.X, selectedPoint.Y, ConstantTable.GetDouble(1904));
                                // The level elevation is subtracted so the offset is relative to
                                // the run's level. For example, a plane elevation of 12.0 at the
                                // point with a level at 10.0 gives an offset of 2.0. Without a
                                // level, the table default is subtracted.
                                Level runLevel = NumberFormatter.GetLevel(activeDocument.GetElement(alignedRun.ElementId));
                                double levelZ = ConstantTable.GetDouble(1912);
                                if (runLevel != null)
                                {
                                    levelZ = runLevel.Elevation;
                                }

                                double elevation = NumberFormatter.GetElevationOnPlane(referencePlane.GetPlane(), selectedPoint) - levelZ;
                                alignedRun = RunElementHelper.AlignToOffset(
                                    alignedRun,
                                    elevation,
                                    activeDocument,
                                    (int)AlignmentTypeReader.Read(alignmentAndSpacingPreferences) == ConstantTable.GetInt32(1920),
                                    isSpaced);
                            }

                            // The other runs are aligned to the adjusted source run. They are then
                            // rebuilt from their element ids so spacing works on post-alignment
                            // geometry.
                            RunElementHelper.AlignElementsToReference(alignedRun, runs, AlignmentTypeReader.Read(alignmentAndSpacingPreferences), activeDocument, isSpaced);
                            List<RunElementHelper.RunElement> refreshedRuns = new List<RunElementHelper.RunElement>();
                            runs.ForEach(run => refreshedRuns.Add(
                                RunElementHelper.Create(activeDocument.GetElement(run.ElementId), isSpaced)));
                            runs = refreshedRuns;
                        }

                        if (space)
                        {
                            try
                            {
                                // Spacing uses the possibly realigned alignedRun and the refreshed
                                // runs.
                                RunElementHelper.SpaceElements(alignedRun, runs, activeDocument, raconfigurationData, isSpaced);
                            }
                            catch (KeyNotFoundException)
                            {
                                MessageBoxPresenter.ShowError(AlignRunText.SpacingFailedMessage(), null);
                                // A missing key shows an error and leaves the loop before Commit,
                                // so this pass's changes are not committed.
                                break;
                            }
                        }

                        transaction.Commit();
                    }
                    catch (Autodesk.Revit.Exceptions.InvalidOperationException e)
                    {
                        // A Revit invalid-operation error is shown and ends the command without
                        // committing.
                        MessageBoxPresenter.ShowError(e.Message, null);
                        break;
                    }
                }

                // With continuous alignment off, preferences are re-read, and a null result ends
                // the loop at the next pass.
                if (!ContinuouslyAlign)
                {
                    alignmentAndSpacingPreferences = LoadPreferences();
                }
            }

            // Every exit path (null preferences, cancel, spacing failure or invalid operation)
            // reaches this same return value.
            return (Result)ConstantTable.GetInt32(1924);
        }
    }
}
