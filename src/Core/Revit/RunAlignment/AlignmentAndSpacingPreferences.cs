namespace alleBex.Core.Revit.RunAlignment
{
    /// <summary>
    /// The run alignment and spacing choices of the session. The alignment command reads the
    /// choices of the settings dialog under its own names (Align, Space, AlignmentMethod,
    /// AlignmentDirection, AlignmentOffset).
    /// </summary>
    public sealed class AlignmentAndSpacingPreferences
    {
        public static AlignmentAndSpacingPreferences Current { get; set; } = new AlignmentAndSpacingPreferences();

        public static bool ContinuousAlignmentActive { get; set; }

        public bool IsFirstPass { get; set; } = true;

        public bool ElevationAlignmentActive { get; set; }

        public AlignmentType SelectedAlignmentType { get; set; }

        public AlignmentBasis AlignmentBasis { get; set; }

        public double Offset { get; set; }

        public bool ConduitSpacingActive { get; set; }

        public SpacingType SelectedSpacingType { get; set; }

        public double CenterToCenterRounding { get; set; }

        public double CenterToCenterPaddingValue { get; set; }

        public double EdgeToEdgeDistance { get; set; }

        public double EdgeToEdgeRounding { get; set; }

        public double OverlapDistance { get; set; }

        /// <summary>
        /// The integer value of the picked reference plane's id; "-1" (the invalid id) while none
        /// is picked.
        /// </summary>
        public string ReferencePlaneId { get; set; } = "-1";

        public bool Align => ElevationAlignmentActive;

        public bool Space => ConduitSpacingActive;

        public AlignmentBasis AlignmentMethod => AlignmentBasis;

        public AlignmentType AlignmentDirection => SelectedAlignmentType;

        public double AlignmentOffset => Offset;

        /// <summary>
        /// Keeps these preferences for the rest of the session.
        /// </summary>
        public void Save(LengthUnit unit)
        {
            Current = this;
        }
    }
}
