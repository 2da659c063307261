namespace alleBex
{
	internal sealed partial class SheetIndexCommand
	{
		private sealed partial class ExportContext
		{
			/// <summary>
			/// Gives the package's exporter the sheet that carries the package's name, when there
			/// is one.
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
