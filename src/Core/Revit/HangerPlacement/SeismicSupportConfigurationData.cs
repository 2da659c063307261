using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.HangerPlacement
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SeismicSupportConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("e743f117-01be-4241-8e1b-a1ad976575b6");

        internal override string RevitFieldName => "SeismicSupportConfigurationData";
    }
}
