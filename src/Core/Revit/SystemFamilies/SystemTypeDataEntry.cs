/*
 * Plain serializable record of four settable string properties, hidden from editor browsing, with
 * no logic beyond storing values.
 */
using System;
using System.ComponentModel;

using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SystemFamilies
{
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SystemTypeDataEntry
	{
		/// <summary>
		/// Every property starts null until assigned, since nothing sets or validates them.
		/// </summary>
		public SystemTypeDataEntry() { }

		public string FamilyName { get; set; }
		public string TypeName { get; set; }
		public string DisplayName { get; set; }
		public string Group { get; set; }
	}
}
