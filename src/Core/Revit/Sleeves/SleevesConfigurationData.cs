using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Sleeves
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class SleevesConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("c879cd99-6dc6-4208-99c1-62b623a1eb50");

        internal override string RevitFieldName => "SleevesConfigurationData";

        public SleevePlacementDefinition[] SleevePlacementDefinitions { get; set; } = Array.Empty<SleevePlacementDefinition>();

        public BoxOutPlacementDefinition[] BoxOutPlacementDefinitions { get; set; } = Array.Empty<BoxOutPlacementDefinition>();

        /// <summary>
        /// Lists the rules whose sleeve family is neither loaded in the document nor found at its file path.
        /// </summary>
        internal bool RetrieveErrors(Document document, out string[] errors)
        {
            var loaded = new HashSet<string>(new FilteredElementCollector(document).OfClass(typeof(Family)).Select(family => family.Name));
            errors = SleevePlacementDefinitions
                .Where(definition => !string.IsNullOrEmpty(definition.SleeveFamilyName) && !loaded.Contains(definition.SleeveFamilyName) && !File.Exists(definition.SleeveFamilyFilePathExpanded))
                .Select(definition => string.Format(SleevesResources.SleeveFamilyNotLoadedError, definition.SleeveFamilyName))
                .ToArray();
            return errors.Length > 0;
        }

        internal string FormatErrors(string[] errors, string title) => string.Join(Environment.NewLine, new[] { title }.Concat(errors));
    }
}
