namespace alleBex
{
    // The first commit hides these values; they are not recovered: every one yields its type's default.
    internal static class Globals
    {
        internal static readonly string accessories_ParameterName = "";
        internal static readonly string cableRoute_ParameterName = "";
        internal static readonly string cableSizingCategoryName = "";
        internal static readonly string cableType_ParameterName = "";
        internal static readonly string clauseNumber_ParameterName = "";
        internal static readonly string construction_ParameterName = "";
        internal static readonly string containment_ParameterName = "";
        internal static readonly string cuAl_ParameterName = "";
        internal static readonly string deratingFactor_ParameterName = "";
        internal static readonly string neutralSize_ParameterName = "";
        internal static readonly string noOfCables_ParameterName = "";
        internal static readonly string noOfCores_ParameterName = "";
        internal static readonly string noOfGroups_ParameterName = "";
        internal static readonly string noOfRuns_ParameterName = "";
        internal static readonly string nominalCurrent_ParameterName = "";
        internal static readonly string protectiveDeviceRating_ParameterName = "";
        internal static readonly string reference_ParameterName = "";
        internal static readonly string tableNumber_ParameterName = "";
        internal static readonly string voltageDropLimit_ParameterName = "";
        internal static readonly string voltageDrop_Parameter = "";
        internal static readonly string wireSize_ParameterName = "";
    }
}
