using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.PathwayRouting
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PlaceConduitRunsConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("9fd7027d-3730-4646-90c4-caaa21e1ed51");

        internal override string RevitFieldName => "PlaceConduitRunsConfigurationData";
    }
}
