/*
 * Two serializable data holders describe a content library: ContentLibraryData wraps an array of
 * ContentItemData records, each a flat set of string fields. Every member starts with a non-null
 * value, so newly built objects need no null checks.
 */
using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.FamilyBrowser
{
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ContentLibraryData
	{
		/// <summary>
		/// Starts as a shared empty array, so a fresh library enumerates zero items instead of
		/// throwing.
		/// </summary>
		public ContentItemData[] ContentItems { get; set; } = Array.Empty<ContentItemData>();
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class ContentItemData
	{
		/// <summary>
		/// Each string property below defaults to an empty string rather than null.
		/// </summary>
		public string Family { get; set; } = "";
		public string Type { get; set; } = "";
		public string TypeDisplay { get; set; } = "";
		public string TypeDiplaySortable { get; set; } = "";
		public string CategoryId { get; set; } = "";
		public string SubCategoryId { get; set; } = "";
		public string SubCategoryIdSortable { get; set; } = "";
		public string Manufacturer { get; set; } = "";
		public string Custom1 { get; set; } = "";
		public string Custom2 { get; set; } = "";
		public string Custom3 { get; set; } = "";
		public string Custom4 { get; set; } = "";
		public string Custom5 { get; set; } = "";
		public string Model { get; set; } = "";
		public string Path { get; set; } = "";
		public string HardwareType { get; set; } = "";
		public string HardwareSize { get; set; } = "";
		public string HardwareFinish { get; set; } = "";
		public string Hotkey { get; set; } = "";
		public string CustomImageFile { get; set; } = "";
	}
}
