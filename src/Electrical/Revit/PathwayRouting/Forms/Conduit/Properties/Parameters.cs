namespace alleBex.Electrical.Revit.PathwayRouting.Forms.Conduit.Properties
{
	/// <summary>
	///   The conduit run parameters whose names the run dialogs show.
	/// </summary>
	internal enum Parameters
	{
		OperatingCircuitSystem,
		RouteConduitsJobCustomParameterRunIdText,
		Start,
		Finish,
		OperatingParallelConduitQuantity,
		Size,
		OperatingConduitType
	}
}
