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

        public string HangerFamilyName { get; set; }

        public string HangerTypeName { get; set; }

        /// <summary>
        /// Which levels the hangers are placed on.
        /// </summary>
        public int LevelMode { get; set; }

        /// <summary>
        /// The support's angle from vertical, in degrees.
        /// </summary>
        public double SupportAngle { get; set; }

        /// <summary>
        /// The angle of the search direction about the instance's axis, in degrees.
        /// </summary>
        public double SearchAngle { get; set; }

        /// <summary>
        /// The title of the linked model whose elements take no support.
        /// </summary>
        public string ExcludedLinkTitle { get; set; }
    }
}
