using System;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.Integration
{
    /// <summary>
    /// One column of a data profile: the parameter (or special parameter) it reads or writes, and
    /// how its value is typed.
    /// </summary>
    [Serializable]
    public class DataProfileFieldDefinition
    {
        public int Order { get; set; }

        public string ColumnName { get; set; }

        public string Description { get; set; }

        public string ParameterName { get; set; }

        public string SpecialParameterName { get; set; }

        public bool UseDisplayValue { get; set; }

        public DataType Type { get; set; }

        public string PowerShellScript { get; set; }

        /// <summary>
        /// The script as the grid shows it: its first line only.
        /// </summary>
        [JsonIgnore]
        public string PowerShellScriptDisplay => PowerShellScript?.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries) is { Length: > 0 } lines ? lines[0] : "";
    }
}
