/*
 * Runs a Revit command that repeatedly asks for alignment and spacing settings, has the user pick
 * a reference element, a set of run elements and, depending on the alignment method, an edge or a
 * reference plane, then aligns and/or spaces those runs inside one transaction per pass. Each pass
 * reads its settings from AlignmentAndSpacingPreferences. In continuous mode the settings dialog
 * is not shown again after a pass. Cancelling the dialog or any pick ends the command. The nested
 * RunAlignmentState collects run groups by Z overlap, and LineProjectionContext records each
 * element's distance along a reference line.
 */
namespace alleBex
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using alleBex.Core.Revit.RunAlignment;
  using alleBex.Electrical.Revit.RunAlignment.Forms;
  using alleBex.Core.Revit.Settings;
  using Autodesk.Revit.Attributes;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.UI;
  using Autodesk.Revit.UI.Selection;
  using static alleBex.Language;

  [Transaction(TransactionMode.Manual)]
  [Regeneration(RegenerationOption.Manual)]
  internal sealed partial class RunAlignmentCommand : CommandBase2
  {
    protected override string ButtonText => RunAlignment;

    public override string ToolTip => AlignAndSpaceRunsWithMultipleSelections;

    protected override string LargeImageName => ResourceStrings.Get(97629);

    internal static string HelpLinkUrl { get; set; }

    public override string FullClassName => nameof(AvailabilityRunAlignment);

    public override Stream IconResource =>
      ResourceLoader2.LoadStream(IconResourceNames.ResourceAssembly, ResourceStrings.Get(97664));

    /// <summary>
    /// The enabled state comes from a StateCodes value rather than a literal; any non-zero value
    /// counts as enabled.
    /// </summary>
    protected override bool IsEnabledByDefault => StateCodes.GetInt32(18804) != 0;

    protected override Result DefaultResult => (Result)StateCodes.GetInt32(18808);

    /// <summary>
    /// Optional per-document configuration source. When it is unset, Execute passes null
    /// configuration data on to SpaceElements.
    /// </summary>
    internal static Func<Document, RunAlignmentConfigurationDataBase> GetRunAlignmentConfigurationData { get; set; }

    internal static Func<Document, System.Windows.Forms.DialogResult> OpenRunAlignmentConfiguration { get; set; }

    /// <summary>
    /// Reads and writes the shared preference directly, so a change here is seen by every other
    /// reader of AlignmentAndSpacingPreferences. When it is set, prompts get a suffix and the
    /// settings dialog is skipped between passes.
    /// </summary>
    internal static bool ContinuouslyAlign
    {
      get => AlignmentAndSpacingPreferences.ContinuousAlignmentActive;
      set => AlignmentAndSpacingPreferences.ContinuousAlignmentActive = value;
    }

    protected override Result Execute(ExternalCommandData commandData, ref string message,
      ElementSet elements)
    {
      var uiDocument = commandData.Application.ActiveUIDocument;
      var document = uiDocument.Document;
      var activeView = uiDocument.ActiveView;

      // The delegate is copied to a local so that the value checked for null is the same value
      // that gets invoked.
      var getRunAlignmentConfigurationData = GetRunAlignmentConfigurationData;

      var runAlignmentConfigurationData = getRunAlignmentConfigurationData == null
        ? null
        : getRunAlignmentConfigurationData(document);

      // A null result means the dialog was cancelled, so the loop below exits before any picking.
      var alignmentAndSpacingPreferences = ShowAlignmentSettings();

      // Declared outside the loop so a plane picked on one pass is reused on later passes; a plane
      // is only picked while this is null.
      ReferencePlane referencePlane = null;

      while (true)
      {
        // Per-pass results are reset on every iteration so nothing carries over from the previous
        // selection.
        Element referenceElement = null;
        RunElementHelper.RunElement referenceRunElement = null;
        List<RunElementHelper.RunElement> runElements = null;
        Line alignmentLine = null;

        if (alignmentAndSpacingPreferences == null)
        {
          break;
        }

        var isFirstPass = alignmentAndSpacingPreferences.IsFirstPass;
        var align = alignmentAndSpacingPreferences.Align;
        var space = alignmentAndSpacingPreferences.Space;

        try
        {
          // The filter starts from the current selection settings and is then narrowed to elements
          // that pass ConnectorFilters.IsAlignable.
          var selectionFilter = SelectionFilterSettings.Current.CreateFilter(document)
            .WithFeatures((SelectionConfigurationFeatures)StateCodes.GetInt32(18812), out _);

          selectionFilter.AddCondition(ConnectorFilters.IsAlignable);

          var prompt = ContinuouslyAlign ? OperationCanceled : "";

          var pickRun = StateCodes.GetInt32(18816) != 0;

          while (pickRun)
          {
            // A separate reference is picked only when spacing, or when aligning with method 0.
            // For align with method 0 the alignment prompt is used; for spacing alone the spacing
            // prompt is used.
            if (space || align && (int)alignmentAndSpacingPreferences.AlignmentMethod == 0)
            {
              var referencePrompt = !align || (int)alignmentAndSpacingPreferences.AlignmentMethod != 0
                ? PickSpacingReferenceElement
                : PickAlignmentReferenceElement;

              referenceElement = document.GetElement(SelectionHelper.PickObject(uiDocument.Selection,
                (ObjectType)StateCodes.GetInt32(18820), referencePrompt + prompt, selectionFilter,
                StateCodes.GetInt32(18824) != 0, StateCodes.GetInt32(18828) != 0).ElementId);
            }

            IEnumerable<Element> pickedElements;

            // Picking repeats until at least one element is chosen. pickedElements is a deferred
            // query, so each Any or First call resolves the references again.
            do
            {
              IList<Reference> references = SelectionHelper.PickObjects(uiDocument.Selection,
                (ObjectType)StateCodes.GetInt32(18832), PickRunElements + prompt, selectionFilter, null,
                StateCodes.GetInt32(18836) != 0, StateCodes.GetInt32(18840) != 0);

              pickedElements = references.Select(r => document.GetElement(r.ElementId));

              if (!pickedElements.Any())
              {
                MessageDialog.Show(NoElementsSelected, null);
              }
            } while (!pickedElements.Any());

            // Without a separately picked reference, the first picked element becomes the
            // reference.
            if (referenceElement == null)
            {
              referenceElement = pickedElements.First();
            }

            // If no run can be formed, a message is shown and the picking steps run again.
            if (RunElementHelper.TryCreateRun(referenceElement, pickedElements, isFirstPass,
                  out referenceRunElement, out runElements))
            {
              pickRun = StateCodes.GetInt32(18844) != 0;
            }
            else
            {
              MessageDialog.Show(InvalidRunSelection, null);
            }
          }

          var pickEdge = StateCodes.GetInt32(18848) != 0;

          // Edge picking applies only when aligning with the method that matches the StateCodes
          // value, and it repeats until an edge is accepted.
          while (pickEdge & align && (int)alignmentAndSpacingPreferences.AlignmentMethod == StateCodes.GetInt32(18888))
          {
            var edgeReference = SelectionHelper.PickObject(uiDocument.Selection,
              (ObjectType)StateCodes.GetInt32(18852), PickAlignmentEdge + prompt, null,
              StateCodes.GetInt32(18856) != 0, StateCodes.GetInt32(18860) != 0);

            var edgeElement = document.GetElement(edgeReference);

            // The element geometry's transform maps the edge into model coordinates. When it is
            // null, the edge line is used as it stands.
            Transform transform = ConnectorFilters.GetElementGeometry(edgeElement, activeView,
              StateCodes.GetInt32(18864) != 0).Transform;

            var edge = edgeElement.GetGeometryObjectFromReference(edgeReference) as Edge;

            alignmentLine = null;

            // Only straight edges yield a line; a curved edge leaves alignmentLine null.
            var edgeLine = edge.AsCurve() as Line;

            if (edgeLine != null)
            {
              alignmentLine = transform != null
                ? Line.CreateUnbound(transform.OfPoint(edgeLine.Origin), transform.OfVector(edgeLine.Direction))
                : edgeLine;
            }

            bool isInvalidEdge;

            if (alignmentLine == null)
            {
              isInvalidEdge = StateCodes.GetInt32(18868) != 0;
            }
            else
            {
              // Whether the edge is accepted depends on comparing the line direction's Z component
              // against a StateCodes value. A rejected edge shows EdgeMustBeHorizontal and asks
              // again.
              var directionZ = alignmentLine.Direction.Z;
              var expectedZ = StateCodes.GetDouble(18872);

              isInvalidEdge = (DoubleComparison.IsAlmostEqual(directionZ, expectedZ) ? 1 : 0)
                == StateCodes.GetInt32(18880);
            }

            if (isInvalidEdge)
            {
              MessageDialog.Show(EdgeMustBeHorizontal, null);
            }
            else
            {
              pickEdge = StateCodes.GetInt32(18884) != 0;
            }
          }

          if (align)
          {
            // The plane is requested only once per command run because referencePlane persists
            // across passes.
            if ((int)alignmentAndSpacingPreferences.AlignmentMethod == StateCodes.GetInt32(18892)
                && referencePlane == null)
            {
              var predicates = new Predicate<Element>[StateCodes.GetInt32(18900)];

              predicates[StateCodes.GetInt32(18904)] = e => e.GetType() != typeof(ReferencePlane);

              var planeReference = SelectionHelper.PickObject(uiDocument.Selection,
                (ObjectType)StateCodes.GetInt32(18896), PickReferencePlane + prompt,
                new ElementFilter2(predicates), StateCodes.GetInt32(18908) != 0,
                StateCodes.GetInt32(18912) != 0);

              referencePlane = document.GetElement(planeReference) as ReferencePlane;
            }
          }
        }
        catch (Autodesk.Revit.Exceptions.OperationCanceledException)
        {
          // Cancelling any pick ends the whole command, not just this pass. The transaction has
          // not started yet, so nothing is changed.
          break;
        }

        // Groups are built from this pass's reference and run elements before the transaction
        // opens.
        var runGroups = BuildRunGroups(alignmentAndSpacingPreferences, referenceRunElement, runElements);

        // One transaction covers every group of the pass and is committed only if no
        // InvalidOperationException escapes.
        using (var transaction = new Transaction(document, TransactionName))
        {
          try
          {
            transaction.Start();

            foreach (var runGroup in runGroups)
            {
              referenceRunElement = runGroup.ReferenceElement;
              runElements = runGroup.Elements;

              if (align)
              {
                // A picked edge line takes precedence, then the offset method, then the
                // reference-plane method. Each call receives a boolean telling whether
                // AlignmentDirection equals a StateCodes value.
                if (alignmentLine != null)
                {
                  referenceRunElement = RunElementHelper.AlignToLine(referenceRunElement, alignmentLine, document,
                    (int)alignmentAndSpacingPreferences.AlignmentDirection == StateCodes.GetInt32(18916),
                    isFirstPass);
                }
                else if ((int)alignmentAndSpacingPreferences.AlignmentMethod == StateCodes.GetInt32(18920))
                {
                  referenceRunElement = RunElementHelper.AlignToOffset(referenceRunElement,
                    alignmentAndSpacingPreferences.AlignmentOffset, document,
                    (int)alignmentAndSpacingPreferences.AlignmentDirection == StateCodes.GetInt32(18924),
                    isFirstPass);
                }
                else if ((int)alignmentAndSpacingPreferences.AlignmentMethod == StateCodes.GetInt32(18928))
                {
                  // The offset is the plane's elevation at the projected point minus the level
                  // elevation. For example, a plane at 12.0 over a level at 10.0 gives an offset
                  // of 2.0. Without a level, the StateCodes default elevation is used.
                  var point = ConnectorFilters.GetProjectedPoint(referenceRunElement.Location);

                  var levelElevation = StateCodes.GetDouble(18932);

                  var level = ConnectorFilters.GetLevel(document.GetElement(referenceRunElement.ElementId));

                  if (level != null)
                  {
                    levelElevation = level.Elevation;
                  }

                  var offset = ConnectorFilters.GetElevationOnPlane(referencePlane.GetPlane(), point) - levelElevation;

                  referenceRunElement = RunElementHelper.AlignToOffset(referenceRunElement, offset, document,
                    (int)alignmentAndSpacingPreferences.AlignmentDirection == StateCodes.GetInt32(18940),
                    isFirstPass);
                }

                // After the reference is moved, the other run elements are aligned to it.
                RunElementHelper.AlignElementsToReference(referenceRunElement, runElements,
                  alignmentAndSpacingPreferences.AlignmentDirection, document, isFirstPass);

                // Elements are rebuilt from the document so that spacing works from their
                // post-alignment locations.
                runElements = runElements
                  .Select(e => RunElementHelper.Create(document.GetElement(e.ElementId), isFirstPass))
                  .ToList();
              }

              if (space)
              {
                try
                {
                  RunElementHelper.SpaceElements(referenceRunElement, runElements, document,
                    runAlignmentConfigurationData, isFirstPass);
                }
                catch (KeyNotFoundException)
                {
                  MessageDialog.ShowError(SpacingConfigurationMissing, null);

                  // This break leaves only the loop over groups. The transaction still commits the
                  // groups already processed.
                  break;
                }
              }
            }

            transaction.Commit();
          }
          catch (Autodesk.Revit.Exceptions.InvalidOperationException exception)
          {
            // The error ends the command. The transaction is disposed without Commit, and Revit
            // rolls back an uncommitted transaction on disposal.
            MessageDialog.ShowError(exception.Message, null);

            break;
          }
        }

        // In continuous mode the same preferences object drives the next pass without showing the
        // dialog.
        if (!ContinuouslyAlign)
        {
          alignmentAndSpacingPreferences = ShowAlignmentSettings();
        }
      }

      // The returned result comes from a StateCodes value, whichever way the loop ended.
      return (Result)StateCodes.GetInt32(18944);
    }

    /// <summary>
    /// Returns null when the dialog is cancelled; otherwise returns the shared current preferences.
    /// </summary>
    internal static AlignmentAndSpacingPreferences ShowAlignmentSettings()
    {
      if (!AlignmentSettingsDialog.ShowAlignmentSettingsDialog())
      {
        return null;
      }

      return AlignmentAndSpacingPreferences.Current;
    }

    /// <summary>
    /// Keeps elements whose Location.Z lies within the reference's Z ± HalfLength, with
    /// inclusiveness set by a StateCodes flag. For example, a reference at Z 10 with HalfLength 2
    /// gives the range 8 to 12, so an element at Z 11 is kept.
    /// </summary>
    internal static RunElementHelper.RunElement[] GetElementsAfter(RunElementHelper.RunElement referenceElement,
      IEnumerable<RunElementHelper.RunElement> elements)
    {
      return elements.Where(e => DoubleComparison.IsBetween(e.Location.Z,
        referenceElement.Location.Z - referenceElement.HalfLength,
        referenceElement.Location.Z + referenceElement.HalfLength,
        StateCodes.GetInt32(122456) != 0)).ToArray();
    }

    /// <summary>
    /// Writes the element ids at debug level, joined with a resource separator and preceded by a
    /// resource prefix.
    /// </summary>
    internal static void LogElementIds(IEnumerable<RunElementHelper.RunElement> elements)
    {
      var logger = LogManager.GetLogger();

      var prefix = ResourceStrings.Get(98428);

      logger.Debug(prefix + SequenceHelpers.JoinToString(elements.Select(e => e.ElementId), ResourceStrings.Get(19384)));
    }

    /// <summary>
    /// Mutable working set for grouping. AlignRunElements moves elements out of CandidateElements
    /// and ReorderedElements into new entries in RunGroups.
    /// </summary>
    private sealed class RunAlignmentState
    {
      public RunElementHelper.RunElement ReferenceElement;
      public List<RunElementHelper.RunGroup> RunGroups;
      public List<RunElementHelper.RunElement> CandidateElements;
      public RunElementHelper.RunElement[] ElementArray;
      public List<RunElementHelper.RunElement> ReorderedElements;

      /// <summary>
      /// Tests whether the Offset ± HalfWidth spans overlap, using strict comparisons. For example,
      /// a reference at offset 5 with HalfWidth 1 spans 4 to 6; an element at 6.5 with HalfWidth 1
      /// spans 5.5 to 7.5, and since 7.5 &gt; 4 and 5.5 &lt; 6 they overlap. The reference itself
      /// and non-overlapping elements get the StateCodes value.
      /// </summary>
      internal bool IsWithinReferenceSpan(RunElementHelper.RunElement element)
      {
        if (element.ElementId != ReferenceElement.ElementId)
        {
          if (element.Offset + element.HalfWidth > ReferenceElement.Offset - ReferenceElement.HalfWidth)
          {
            return element.Offset - element.HalfWidth < ReferenceElement.Offset + ReferenceElement.HalfWidth;
          }
        }

        return StateCodes.GetInt32(122428) != 0;
      }

      internal void AlignRunElements(RunElementHelper.RunElement referenceRunElement, bool orderByDistance)
      {
        var logger = LogManager.GetLogger();

        logger.Debug(string.Format(ResourceStrings.Get(408560), ResourceStrings.Get(408611),
          ResourceStrings.Get(408630), referenceRunElement.ElementId));

        var runGroup = new RunElementHelper.RunGroup();
        runGroup.ReferenceElement = referenceRunElement;

        // Ids of elements already placed in any group; the filter below compares membership in
        // this set against a StateCodes value.
        var processedElementIds = RunGroups.SelectMany(g => g.Elements).Select(e => e.ElementId).ToHashSet();

        // Only candidates whose Z span contains the reference's Z are considered.
        var elements = CandidateElements.Where(e =>
        {
          if (DoubleComparison.IsBetween(referenceRunElement.Location.Z, e.Location.Z - e.HalfLength,
                e.Location.Z + e.HalfLength, StateCodes.GetInt32(122444) != 0))
          {
            return (processedElementIds.Contains(e.ElementId) ? 1 : 0) == StateCodes.GetInt32(122448);
          }

          return StateCodes.GetInt32(122452) != 0;
        }).ToArray();

        // With no matching candidates, no group is added.
        if (!elements.Any())
        {
          logger.Debug(ResourceStrings.Get(408681));

          return;
        }

        logger.Debug(ResourceStrings.Get(408869));
        LogElementIds(ElementArray);

        // The candidate with the largest HalfLength becomes the target. OrderByDescending is
        // stable, so on a tie the earliest candidate wins.
        var targetRunElement = elements.OrderByDescending(e => e.HalfLength).First();

        logger.Debug(ResourceStrings.Get(409055) + targetRunElement.ElementId);

        // Candidates, then reordered elements, within the target's Z span join the group. The flag
        // decides whether they leave CandidateElements or leave ReorderedElements and the existing
        // groups.
        elements = GetElementsAfter(targetRunElement, CandidateElements);
        ApplyElementsToRun(elements, StateCodes.GetInt32(122432) != 0);

        logger.Debug(ResourceStrings.Get(409197));
        LogElementIds(elements);

        elements = GetElementsAfter(targetRunElement, ReorderedElements);
        ApplyElementsToRun(elements, StateCodes.GetInt32(122436) != 0);

        logger.Debug(ResourceStrings.Get(409453));
        LogElementIds(elements);

        // When requested, the group's reference becomes the member whose Offset is closest to the
        // state's ReferenceElement.
        if (orderByDistance)
        {
          runGroup.ReferenceElement = runGroup.Elements
            .OrderBy(e => Math.Abs(ReferenceElement.Offset - e.Offset))
            .First();

          logger.Debug(ResourceStrings.Get(409783) + runGroup.ReferenceElement.ElementId);
        }

        // Candidates whose Z span strictly overlaps the target's span are added both to
        // ReorderedElements and to this group.
        var remainingElements = CandidateElements
          .Where(e => e.Location.Z + e.HalfLength > targetRunElement.Location.Z - targetRunElement.HalfLength)
          .Where(e => e.Location.Z - e.HalfLength < targetRunElement.Location.Z + targetRunElement.HalfLength)
          .ToArray();

        ReorderedElements.AddRange(remainingElements);
        ApplyElementsToRun(remainingElements, StateCodes.GetInt32(122440) != 0);

        logger.Debug(ResourceStrings.Get(410007));
        LogElementIds(remainingElements);

        RunGroups.Add(runGroup);

        logger.Debug(ResourceStrings.Get(410325));

        // This local function captures runGroup. Because runGroup is not yet in RunGroups,
        // removing an element from the existing groups leaves runGroup's own list untouched.
        void ApplyElementsToRun(IEnumerable<RunElementHelper.RunElement> runElements, bool removeFromCandidates)
        {
          runGroup.Elements.AddRange(runElements);

          foreach (var runElement in runElements)
          {
            if (removeFromCandidates)
            {
              CandidateElements.Remove(runElement);
            }
            else
            {
              ReorderedElements.Remove(runElement);

              SequenceHelpers.ForEach(RunGroups.Select(g => g.Elements), list => list.Remove(runElement));
            }
          }
        }
      }
    }

    private sealed class LineProjectionContext
    {
      public XYZ ProjectionPoint;
      public Line ReferenceLine;

      /// <summary>
      /// Line.Project finds the nearest point on ReferenceLine to the element's location. The
      /// distance from ProjectionPoint to that point is stored on the element.
      /// </summary>
      internal void ProjectElementOntoLine(RunElementHelper.RunElement element)
      {
        element.DistanceFromReference =
          ProjectionPoint.DistanceTo(ReferenceLine.Project(element.Location).XYZPoint);
      }
    }
  }
}
