using System;
using System.ComponentModel;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex.Electrical.Revit.HangerPlacement
{
    /// <summary>
    /// The hanger profiles of the electrical hanger placement.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HangerFamiliesConfigurationData : HangerFamiliesConfigurationDataBase
    {
        public HangerFamiliesConfigurationData()
            : base()
        {
        }

        public HangerFamiliesConfigurationProfile[] Profiles { get; set; } = Array.Empty<HangerFamiliesConfigurationProfile>();

        internal override Guid RevitStorageSchemaGuid => new Guid("8dcb2813-59c9-4beb-83d3-8b8e9c98edd2"); // don't localize

        /// <summary>
        /// A configuration holding one default profile.
        /// </summary>
        internal static HangerFamiliesConfigurationData GetDefaultProfile()
        {
            return new HangerFamiliesConfigurationData
            {
                Profiles = new[] { HangerFamiliesConfigurationProfile.GetDefaultProfile() },
            };
        }

        internal override HangerFamiliesConfigurationProfileBase[] GetProfiles()
        {
            return Profiles;
        }
    }
}
