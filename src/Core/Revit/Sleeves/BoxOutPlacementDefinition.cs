using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.Sleeves
{
    /// <summary>
    /// A box-out rule: the box-out family it places, how it is associated with the runs it
    /// encloses, and how much it is made larger than them.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BoxOutPlacementDefinition
    {
        public string RuleName { get; set; }

        public string FamilyName { get; set; }

        public string FamilyType { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// The family file path with its environment variables expanded.
        /// </summary>
        [JsonIgnore]
        public string FilePathExpanded => Environment.ExpandEnvironmentVariables(FilePath ?? string.Empty);

        public bool EvaluateInsulation { get; set; }

        public BoxOutAssociationMethod AssociationMethod { get; set; }

        public double AssociationValue { get; set; }

        public double IncrementHeightValue { get; set; }

        public double IncrementWidthValue { get; set; }

        public double LengthExtensionValue { get; set; }
    }
}
