// Stand-in for Revit's API: only the members this add-in calls.
using System;

namespace Autodesk.Revit.UI
{
	public enum DockPosition
	{
		Top = 56,
		Left = 59,
		Right = 60,
		Bottom = 61,
		Tabbed = 62,
		Floating = 64
	}

	public class DockablePaneId : IEquatable<DockablePaneId>
	{
		public DockablePaneId(Guid value)
		{
			Guid = value;
		}

		public Guid Guid { get; }
		public bool Equals(DockablePaneId other) => !(other is null) && other.Guid == Guid;
		public override bool Equals(object obj) => Equals(obj as DockablePaneId);
		public override int GetHashCode() => Guid.GetHashCode();
	}

	public class DockablePaneState
	{
		public DockPosition DockPosition { get; set; } = DockPosition.Tabbed;
		public DockablePaneId TabBehind { get; set; }
	}

	public interface IDockablePaneProvider
	{
		void SetupDockablePane(DockablePaneProviderData data);
	}

	public class DockablePaneProviderData
	{
		/// <summary>The pane's content (a WPF element).</summary>
		public object FrameworkElement { get; set; }
		public DockablePaneState InitialState { get; set; }
		public bool VisibleByDefault { get; set; } = true;
	}

	/// <summary>A registered pane with the content its provider gave.</summary>
	public class DockablePane
	{
		internal DockablePane(DockablePaneId id, string title, DockablePaneProviderData data)
		{
			Id = id;
			Title = title;
			Data = data;
			shown = data.VisibleByDefault;
		}

		private bool shown;
		public DockablePaneId Id { get; }
		internal string Title { get; }
		internal DockablePaneProviderData Data { get; }
		public string GetTitle() => Title;
		public bool IsShown() => shown;
		public void Show() => shown = true;
		public void Hide() => shown = false;
	}

	public enum PostableCommand
	{
	}

	/// <summary>The id of a Revit command that an add-in can post.</summary>
	public class RevitCommandId
	{
		private RevitCommandId(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public static RevitCommandId LookupCommandId(string name) => string.IsNullOrEmpty(name) ? null : new RevitCommandId(name);

		public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand) => new RevitCommandId("ID_" + postableCommand);
	}

	public enum FaceBasedPlacementType
	{
		Default = 0,
		PlaceOnFace = 1,
		PlaceOnVerticalFace = 2,
		PlaceOnWorkPlane = 3
	}

	public class PromptForFamilyInstancePlacementOptions
	{
		public FaceBasedPlacementType FaceBasedPlacementType { get; set; }
		public bool SketchGalleryOptions { get; set; }
	}
}
