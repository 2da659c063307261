using System;
using System.ComponentModel;
using alleBex.Core.Revit.Sleeves.Enums;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.Sleeves
{
    using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

    /// <summary>
    /// A sleeve rule: the runs and hosts it applies to, the sleeve family it places and how much
    /// the sleeve is made larger than the run.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SleevePlacementDefinition
    {
        public SelectionFilter HostSelectionFilter { get; set; }

        public SelectionFilter RunSelectionFilter { get; set; }

        public string SleeveFamilyName { get; set; }

        public string SleeveFamilyType { get; set; }

        public string SleeveFamilyFilePath { get; set; }

        /// <summary>
        /// The family file path with its environment variables expanded.
        /// </summary>
        [JsonIgnore]
        public string SleeveFamilyFilePathExpanded => Environment.ExpandEnvironmentVariables(SleeveFamilyFilePath ?? string.Empty);

        public bool EvaluateInsulation { get; set; }

        /// <summary>
        /// The box-out rule that replaces the sleeve, if any.
        /// </summary>
        public string BoxOutRuleName { get; set; }

        public IncrementByOption IncrementWidthBy { get; set; }

        /// <summary>
        /// The width increment, as shown in the list of increments of IncrementWidthBy.
        /// </summary>
        public string IncrementWidthValueDisplayValue { get; set; }

        public double IncrementLengthValue { get; set; }
    }
}
