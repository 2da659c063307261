using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.ParameterPush
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class ParameterPushData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("23da1362-e1fe-4bf7-ae2c-92561d5bffc0");

        internal override string RevitFieldName => "ParameterPushData";

        public ParameterPushRunData[] Runs { get; set; } = Array.Empty<ParameterPushRunData>();
    }
}
