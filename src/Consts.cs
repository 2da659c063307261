namespace alleBex
{
    // The first commit hides these values; they are not recovered: every one yields its type's default.
    internal static class Consts
    {
        internal static readonly double DefaultBeamOffset = 0.0;
        internal static readonly double DefaultCenterThreadedRodWidth = 0.0;
        internal static readonly double DefaultFromRodOrColumnEnd = 0.0;
        internal static readonly double DefaultFromUnistrutChannel = 0.0;
        internal static readonly double DefaultGapDistance = 0.0;
        internal static readonly double DefaultMaximumMovement = 0.0;
        internal static readonly double DefaultMaximumStretch = 0.0;
        internal static readonly double DefaultMaximumStrutLength = 0.0;
        internal static readonly double DefaultMovementInterval = 0.0;
        internal static readonly double DefaultSpacing = 0.0;
        internal static readonly double DefaultStretchInterval = 0.0;
        internal static readonly double DefaultTolerance = 0.0;
        internal static readonly double DefaultWidthRoundingInterval = 0.0;
        internal static readonly string NullValueRepresentation = "";

        internal static class ProjectParameters
        {
            internal static readonly string LOCATION_ID = "";
            internal static readonly string PREFAB_PACKAGE_NAME = "";
            internal static readonly string SPOOL_STATUS = "";
            internal static readonly string SPOOL_VIEW_ROTATION_ANGLE = "";
        }
    }
}
