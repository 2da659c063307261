namespace alleBex.Core.Revit.Wires.WireSizing
{
    // The first commit hides these values; they are not recovered: every name yields the empty string.
    internal static class Globals
    {
        internal const string cableSizingCategoryName = "";
        internal const string cableRoute_ParameterName = "";
        internal const string containment_ParameterName = "";
        internal const string wireSize_ParameterName = "";
        internal const string noOfRuns_ParameterName = "";
        internal const string reference_ParameterName = "";
        internal const string noOfCables_ParameterName = "";
        internal const string cuAl_ParameterName = "";
        internal const string construction_ParameterName = "";
        internal const string voltageDropLimit_ParameterName = "";
        internal const string clauseNumber_ParameterName = "";
        internal const string tableNumber_ParameterName = "";
        internal const string nominalCurrent_ParameterName = "";
        internal const string cableType_ParameterName = "";
        internal const string noOfCores_ParameterName = "";
        internal const string protectiveDeviceRating_ParameterName = "";
        internal const string neutralSize_ParameterName = "";
        internal const string deratingFactor_ParameterName = "";
        internal const string noOfGroups_ParameterName = "";
        internal const string voltageDrop_Parameter = "";
        internal const string accessories_ParameterName = "";
    }
}
