using System;
using DevExpress.XtraEditors;
using API = Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Forms
{
	/// <summary>
	/// The options page of an AutoCAD format (DWG, DXF) of the export utility; it creates the
	/// export options of its format through <see cref="AcadOptionsProvider"/>.
	/// </summary>
	internal sealed class ExportUtilityAutoCadExporterOptionsControl : XtraUserControl
	{
		public Func<API.ExportOptions> AcadOptionsProvider { get; set; }
	}
}
