using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Utilities.Utilities;

namespace alleBex.Core.Revit.Utilities.Forms
{
    /// <summary>
    /// The export utility settings: the source filters and the export destinations of the export
    /// utility dialog.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class ExportUtilityConfigurationData : ConfigurationDataBase
    {
        internal override Guid RevitStorageSchemaGuid => new Guid("3ca5972f-b2d0-429c-bf28-4f3acf16e2c2");

        internal override string RevitFieldName => "ExportUtilityConfigurationData";

        public ExportSourceFilter[] SourceFilters { get; set; } = Array.Empty<ExportSourceFilter>();

        public ExportDestination[] Destinations { get; set; } = Array.Empty<ExportDestination>();
    }
}
