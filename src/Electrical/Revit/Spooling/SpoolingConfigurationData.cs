using System;
using System.ComponentModel;
using alleBex.Core.Revit.Spooling;

namespace alleBex.Electrical.Revit.Spooling
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SpoolingConfigurationData : SpoolingConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("1637b705-45bc-47f3-ac8c-0ba3b04caef1");

        internal override string RevitFieldName => "SpoolingConfigurationData";
    }
}
