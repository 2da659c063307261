using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// The saved settings of the hanger point load estimate.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EstimatePointLoadsSettingsData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("fbf58eeb-e2e5-44d5-a7f1-3c4a6d4601d2");

        internal override string RevitFieldName => "EstimatePointLoadsSettingsData";
    }
}
