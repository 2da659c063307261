namespace alleBex
{
    /// <summary>
    /// This class defines specific settings, prevents state persistence bugs, and simplifies code which must configure bend 
    /// parameters across multiple styles
    /// </summary>
    internal sealed class BendParameters : FittingSettingsBase
    {
        #region "Private Constants"
        /// <summary>
        /// One quarter inch expressed in feet
        /// </summary>
        private const double ONEQUARTERINCHINFEET = 0.020833333333333332;
        #endregion

        #region "Internal Properties"
        /// <summary>
        /// Plain auto-properties with no validation: a new instance starts with every flag false
        /// and every angle, length and offset at zero.
        /// </summary>
        internal bool UseCustomAngle { get; set; }
        internal double AngleOverride { get; set; }
        internal double ConduitLength { get; set; }
        internal double OffsetHeight { get; set; }
        internal bool IsOffsetToTop { get; set; }
        internal double CustomNoseLength { get; set; }
        /// <summary>
        /// This length is kept even when SetOverallBendLength is false; nothing here links the two.
        /// </summary>
        internal double OverallBendLength { get; set; }
        internal bool SetOverallBendLength { get; set; }
        internal bool UseTailRemnantLength { get; set; }
        internal double RollDistance { get; set; }
        internal bool IsRollRight { get; set; }
        internal bool IsRollToTop { get; set; }
        internal bool IsRollingOffset { get; set; }
        internal bool UseNoseMinimumLength { get; set; }
        internal bool ReverseFixedEnd { get; set; }
        internal bool ReverseNoseEnd { get; set; }
        /// <summary>
        /// Is2PieceBend and Is2PieceBendFamily are independent flags that are never kept in step
        /// here.
        /// </summary>
        internal bool Is2PieceBend { get; set; }
        internal bool Is2PieceBendFamily { get; set; }
        internal bool BackToBack { get; set; }
        #endregion
    }
}
