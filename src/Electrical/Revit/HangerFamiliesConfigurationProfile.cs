using System;
using System.ComponentModel;
using alleBex.Core.Revit.HangerPlacement;

namespace alleBex.Electrical.Revit
{
    /// <summary>
    /// A hanger profile of the electrical hanger placement, with its Minerallac choices.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HangerFamiliesConfigurationProfile : HangerFamiliesConfigurationProfileBase
    {
        public HangerFamiliesConfigurationProfile()
            : base()
        {
        }

        public override HangerContentSelection HangerContent { get; set; }

        public bool UseMinerallac { get; set; }

        public string MinerallacHangerType { get; set; } = string.Empty;

        public HardwareSize MinerallacHardwareSize { get; set; }

        public double MinerallacMaxConduitSize { get; set; }

        /// <summary>
        /// A new profile with the defaults its initializers give.
        /// </summary>
        internal static HangerFamiliesConfigurationProfile GetDefaultProfile()
        {
            return new HangerFamiliesConfigurationProfile();
        }
    }
}
