using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Points
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PointGenerationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("95e94b97-779c-40df-b489-739f9fb62a7f");

        internal override string RevitFieldName => "PointGenerationData";

        public string FamilyName { get; set; }

        public string LayerName { get; set; }

        public string Description { get; set; }

        public string StartingPointNumber { get; set; }
    }
}
