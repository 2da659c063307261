namespace alleBex
{
	internal sealed partial class SheetIndexCommand
	{
		private sealed partial class ExportContext
		{
			/// <summary>
			/// Gives the package's exporter the sheet that carries the package's name, when there
			/// is one. The exporter only keeps it, and nothing reads it, so the command changes
			/// nothing in the model: the first commit holds no code for the export itself.
			/// </summary>
			internal void Export()
			{
				if (sheetsByName.TryGetValue(sheetName, out var sheet))
				{
					sheetExporter.SetSheets(new[] { sheet });
				}
			}
		}
	}
}
