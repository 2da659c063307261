namespace alleBex.Core.Revit.AutoCoupling
{
    using alleBex.Core.Revit.MultiRun;

    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class AutoCouplingConfigurationData
    {
        // A technique to enable older files to be loaded while not preventing use of older data files
        [XmlAnyElement]
        public XmlElement[] UnmappedElements
        {
            get; set;
        }

        public bool AlignUnions { get; set; } = true;

        public bool PlacementModeSelected { get; set; } = false;

        public MultiRunActionModes PlacementMode { get; set; } = MultiRunActionModes.ConduitAndFittings;

        public double Spacing { get; set; } = 6.0 / (12 * 2);

        public double EndSpace { get; set; } = 3.0 / (12 * 2);
    }
}
