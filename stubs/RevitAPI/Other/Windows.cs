// Stand-in for Revit's API: only the members this add-in calls.
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Autodesk.Windows
{
	/// <summary>The ribbon of the running host; the Revit UI ribbon calls add their tabs and panels here.</summary>
	public static class ComponentManager
	{
		public static RibbonControl Ribbon { get; } = new RibbonControl();
	}

	public class RibbonControl
	{
		/// <summary>The dispatcher of the thread that made the ribbon.</summary>
		public System.Windows.Threading.Dispatcher Dispatcher { get; } = System.Windows.Threading.Dispatcher.CurrentDispatcher;

		public ObservableCollection<RibbonTab> Tabs { get; } = new ObservableCollection<RibbonTab>();
	}

	public class RibbonTab
	{
		public string Id { get; set; }

		public string Title { get; set; }

		public ObservableCollection<RibbonPanel> Panels { get; } = new ObservableCollection<RibbonPanel>();
	}

	public class RibbonPanelSource
	{
		public string Id { get; set; }

		public string Title { get; set; }

		public ObservableCollection<RibbonItem> Items { get; } = new ObservableCollection<RibbonItem>();
	}

	public class RibbonPanel
	{
		public RibbonPanelSource Source { get; set; } = new RibbonPanelSource();
	}

	public class RibbonItem
	{
		public string Id { get; set; }

		public string Text { get; set; }

		public bool IsEnabled { get; set; } = true;

		public bool IsVisible { get; set; } = true;
	}

	public class RibbonButton : RibbonItem
	{
		public ICommand CommandHandler { get; set; }

		public bool ShowText { get; set; } = true;
	}
}
