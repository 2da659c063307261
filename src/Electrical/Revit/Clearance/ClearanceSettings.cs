/*
 * Holds clearance placement options as an XML-serializable object whose defaults come from numeric
 * lookups in StateCodes and ResourceStrings, while any unrecognised XML elements are kept so they
 * survive a load and save.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Electrical.Revit.Clearance
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ClearanceSettings
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when reading.
        /// </summary>
        public ClearanceSettings()
        {
        }

        /// <summary>
        /// Elements matching no property are collected here when reading and written back out when
        /// saving.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public PlacementModes PlacementMode { get; set; } = (PlacementModes)StateCodes.GetInt32(78112);

        /// <summary>
        /// Any nonzero stored value enables the top side.
        /// </summary>
        public bool TopEnabled { get; set; } = StateCodes.GetInt32(78116) != 0;

        public double TopSize { get; set; } = StateCodes.GetDouble(78120);

        /// <summary>
        /// Bottom, left and right start disabled, though their sizes still get looked-up defaults.
        /// </summary>
        public bool BottomEnabled { get; set; } = false;

        public double BottomSize { get; set; } = StateCodes.GetDouble(78128);

        public bool LeftEnabled { get; set; } = false;

        public double LeftSize { get; set; } = StateCodes.GetDouble(78136);

        public bool RightEnabled { get; set; } = false;

        public double RightSize { get; set; } = StateCodes.GetDouble(78144);

        /// <summary>
        /// With no initializer, this defaults to the enum's zero value.
        /// </summary>
        public ContinuityOptions ContinuityOption { get; set; }

        public bool Realtime { get; set; } = false;

        public bool PinOnPlacement { get; set; } = StateCodes.GetInt32(78152) != 0;

        public bool ApplyStyle { get; set; }

        public string StyleName { get; set; } = ResourceStrings.GetString(313994);

        public bool ApplyMaterial { get; set; }

        public string MaterialName { get; set; } = ResourceStrings.GetString(314019);
    }
}
