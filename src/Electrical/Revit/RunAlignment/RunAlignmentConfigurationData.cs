using System;
using System.ComponentModel;
using alleBex.Core.Revit.RunAlignment;

namespace alleBex.Electrical.Revit.RunAlignment
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class RunAlignmentConfigurationData : RunAlignmentConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("ce495b48-35a9-4660-b323-1ae2299c4655");

        internal override string RevitFieldName => "RunAlignmentConfigurationData";
    }
}
