namespace alleBex
{
  using System.Collections.Generic;
  using System.Linq;
  using alleBex.Core.Revit.RunAlignment;

  internal sealed partial class RunAlignmentCommand
  {
    /// <summary>
    /// Splits the picked runs into groups of runs at one height: the first group is aligned to
    /// the reference run, each further group to its run nearest the reference run across the run
    /// direction.
    /// </summary>
    internal static List<RunElementHelper.RunGroup> BuildRunGroups(AlignmentAndSpacingPreferences preferences,
      RunElementHelper.RunElement referenceRunElement, List<RunElementHelper.RunElement> runElements)
    {
      var state = new RunAlignmentState
      {
        ReferenceElement = referenceRunElement,
        RunGroups = new List<RunElementHelper.RunGroup>(),
        CandidateElements = runElements.ToList(),
        ElementArray = runElements.ToArray(),
        ReorderedElements = new List<RunElementHelper.RunElement>(),
      };

      state.AlignRunElements(referenceRunElement, false);

      while (true)
      {
        var grouped = state.RunGroups.SelectMany(g => g.Elements).Select(e => e.ElementId).ToHashSet();
        var next = state.CandidateElements.FirstOrDefault(e => !grouped.Contains(e.ElementId));
        if (next == null)
        {
          break;
        }

        state.AlignRunElements(next, true);

        // A run that no group takes ends the grouping, so the loop always stops.
        if (!state.RunGroups.SelectMany(g => g.Elements).Any(e => e.ElementId == next.ElementId))
        {
          break;
        }
      }

      return state.RunGroups;
    }
  }
}
