/*
 * Stores the renumber command's options, the element collection mode (Selection unless set) and
 * the order mode, through the base configuration storage. It uses its own schema GUID and field
 * name, is kept per user, and takes its defaults from ConfigurationDefaults.
 */
using alleBex.Core.Revit.Framework;
using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Renumber
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RenumberOptionsConfigurationData : ConfigurationDataBase
    {
        public RenumberCollectionMode CollectionMode { get; set; } = RenumberCollectionMode.Selection;
        public RenumberOptionsConfigurationData() { }
        public RenumberOrderMode OrderMode { get; set; }

        internal override Guid RevitStorageSchemaGuid { get; } = new("9b6407d3-5ab8-41f9-8926-b858a49a305c");
        internal override string RevitFieldName => "RenumberOptions";
        internal override bool IsUserSpecific => true;
        internal override IDialogSettings CreateSchema() => SchemaData.Create();
        internal override string DefaultConfigurationData => ConfigurationDefaults.Load().RenumberOptions;
    }
}
