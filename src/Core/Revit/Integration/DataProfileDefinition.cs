using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utility;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// A named data profile: which elements it takes, how far it expands them, and its fields.
    /// </summary>
    [Serializable]
    public class DataProfileDefinition : IDataErrorInfo
    {
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The description as the grid shows it: its first line only.
        /// </summary>
        [JsonIgnore]
        public string DescriptionDisplay => Description?.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries) is { Length: > 0 } lines ? lines[0] : "";

        /// <summary>
        /// The name of the selection filter that picks the profile's elements.
        /// </summary>
        public string SelectionFilter { get; set; }

        public string[] LimitToFeatures { get; set; } = Array.Empty<string>();

        public FieldDirection Direction { get; set; }

        public SelectionScope SelectionScope { get; set; }

        public ExpansionOption ExpansionOption { get; set; }

        /// <summary>
        /// The column names, among the fields' columns, offered for picking rows.
        /// </summary>
        public string ColumnNameSelectionList { get; set; }

        public string Group { get; set; }

        public string SubGroup { get; set; }

        public List<DataProfileFieldDefinition> Fields { get; set; } = new List<DataProfileFieldDefinition>();

        /// <summary>
        /// A profile needs a name, and no two of its fields may read the same parameter.
        /// </summary>
        [JsonIgnore]
        public string Error
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Name))
                    return IntegrationResources.NoProfileNameProvidedError;
                var duplicate = Fields.Where(entry => !string.IsNullOrEmpty(entry.ParameterName))
                    .GroupBy(entry => (entry.ParameterName, entry.Type)).FirstOrDefault(group => group.Count() > 1);
                return duplicate == null ? "" : IntegrationResources.ProfileFieldMustBeUniqueError
                    .Replace("${profile}", Name).Replace("${param}", duplicate.Key.ParameterName).Replace("${type}", duplicate.Key.Type.ToString());
            }
        }

        public string this[string columnName] => "";
    }
}
