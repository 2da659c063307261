namespace alleBex
{
    // The first commit hides these values; they are not recovered: every member yields its type's default.
    internal static class KnownParameters
    {
        internal static readonly string DisableBendLengthModification = "";
        internal static readonly string IsLockExtraAngle = "";
        internal static readonly string IsBendOffsetManual = "";
        internal static readonly string BendOriginToEnd = "";
        internal static readonly string BendAdd = "";
        internal static readonly string ConnectByAxis = "";
        internal static readonly string BENDSIZE = "";
        internal static readonly string BendOriginToContour = "";
        internal static readonly string BendOffset = "";
        internal static readonly string BendRadius = "";
        internal static readonly string BendAngle = "";
        internal static readonly string IsBendAngleOverridden = "";
        internal static readonly string BendAngleOverride = "";
    }
}
