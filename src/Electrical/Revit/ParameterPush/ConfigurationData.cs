namespace alleBex.Electrical.Revit.ParameterPush;

/// <summary>
/// The default settings text of the parameter push data classes.
/// </summary>
internal static class ConfigurationData
{
	internal static string CableParameterPushData => new CableParameterPushData().SerializeToString();
}
