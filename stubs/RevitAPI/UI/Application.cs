// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
	public enum Result
	{
		Failed = -1,
		Succeeded = 0,
		Cancelled = 1
	}

	public interface IExternalCommand
	{
		Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
	}

	public interface IExternalApplication
	{
		Result OnStartup(UIControlledApplication application);
		Result OnShutdown(UIControlledApplication application);
	}

	public interface IExternalCommandAvailability
	{
		bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
	}

	/// <summary>What Revit hands to a command's Execute: the session and the active view.</summary>
	public class ExternalCommandData
	{
		internal ExternalCommandData(UIApplication application)
		{
			Application = application;
		}

		public UIApplication Application { get; }
		public View View => Application.ActiveUIDocument?.ActiveView;
		public IDictionary<string, string> JournalData { get; set; } = new Dictionary<string, string>();
	}

	/// <summary>The running session: the open documents, the ribbon and the session events.</summary>
	public class UIApplication
	{
		private UIDocument activeUIDocument;

		public UIApplication(ApplicationServices.Application application)
		{
			Application = application;
		}

		public ApplicationServices.Application Application { get; }
		public AddInId ActiveAddInId { get; internal set; }
		public IntPtr MainWindowHandle => IntPtr.Zero;

		/// <summary>The document shown in the active window; null while none is open.</summary>
		public UIDocument ActiveUIDocument
		{
			get => activeUIDocument;
			internal set
			{
				activeUIDocument = value;
				if (value != null)
					Application.AddDocument(value.Document);
			}
		}

		/// <summary>Opens a document and makes it the active one.</summary>
		public UIDocument OpenAndActivateDocument(string fileName) => Open(Application.OpenDocumentFile(fileName));

		/// <summary>Makes a document the active one, as the host opens it.</summary>
		internal UIDocument Open(Document document)
		{
			ActiveUIDocument = new UIDocument(document, this);
			return ActiveUIDocument;
		}

		internal void Close(UIDocument document)
		{
			Application.OpenDocuments.Remove(document.Document);
			if (activeUIDocument == document)
				activeUIDocument = null;
		}

		internal readonly List<RibbonPanel> Panels = new List<RibbonPanel>();
		internal readonly List<string> Tabs = new List<string>();
		/// <summary>The panes registered, in order; a repeated id is kept as its own entry.</summary>
		internal readonly List<(DockablePaneId Id, string Title, IDockablePaneProvider Provider)> DockablePanes = new List<(DockablePaneId, string, IDockablePaneProvider)>();
		private readonly Dictionary<IDockablePaneProvider, DockablePane> setUpPanes = new Dictionary<IDockablePaneProvider, DockablePane>();

		public void CreateRibbonTab(string tabName)
		{
			if (Tabs.Contains(tabName))
				return;
			Tabs.Add(tabName);
			Windows.ComponentManager.Ribbon.Tabs.Add(new Windows.RibbonTab { Id = tabName, Title = tabName });
		}

		/// <summary>Adds a panel to the Add-Ins tab.</summary>
		public RibbonPanel CreateRibbonPanel(string panelName) => AddPanel(null, panelName);

		public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
		{
			if (!Tabs.Contains(tabName))
				throw new ArgumentException("The tab does not exist.", nameof(tabName));
			return AddPanel(tabName, panelName);
		}

		private RibbonPanel AddPanel(string tabName, string panelName)
		{
			var panel = new RibbonPanel(tabName, panelName);
			Panels.Add(panel);
			var tabTitle = tabName ?? "Add-Ins";
			var tab = Windows.ComponentManager.Ribbon.Tabs.FirstOrDefault(t => t.Title == tabTitle);
			if (tab == null)
				Windows.ComponentManager.Ribbon.Tabs.Add(tab = new Windows.RibbonTab { Id = tabTitle, Title = tabTitle });
			tab.Panels.Add(panel.WindowsPanel);
			return panel;
		}

		public List<RibbonPanel> GetRibbonPanels() => Panels.Where(p => p.TabName == null).ToList();

		public List<RibbonPanel> GetRibbonPanels(string tabName) => Panels.Where(p => p.TabName == tabName).ToList();

		/// <summary>Registers a pane; its provider sets it up when the pane is first asked for.</summary>
		public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => DockablePanes.Add((id, title, provider));

		public DockablePane GetDockablePane(DockablePaneId id)
		{
			var index = DockablePanes.FindIndex(p => Equals(p.Id, id));
			if (index < 0)
				throw new ArgumentException("No dockable pane has this id.", nameof(id));
			var entry = DockablePanes[index];
			if (!setUpPanes.TryGetValue(entry.Provider, out var pane))
			{
				var data = new DockablePaneProviderData();
				entry.Provider.SetupDockablePane(data);
				setUpPanes[entry.Provider] = pane = new DockablePane(id, entry.Title, data);
			}
			return pane;
		}

		public event EventHandler<IdlingEventArgs> Idling;
		public event EventHandler<ViewActivatingEventArgs> ViewActivating;
		public event EventHandler<ViewActivatedEventArgs> ViewActivated;

		/// <summary>Raises Idling, as the host does when the session has nothing to do.</summary>
		internal void RaiseIdling() => Idling?.Invoke(this, new IdlingEventArgs());

		/// <summary>Changes the active view of the active document, raising ViewActivating and ViewActivated.</summary>
		internal void ActivateView(View view)
		{
			var document = ActiveUIDocument.Document;
			var previous = document.ActiveView;
			ViewActivating?.Invoke(this, new ViewActivatingEventArgs(document, previous, view));
			document.ActiveView = view;
			ViewActivated?.Invoke(this, new ViewActivatedEventArgs(document, previous, view));
		}

		internal readonly List<RevitCommandId> PostedCommands = new List<RevitCommandId>();

		public bool CanPostCommand(RevitCommandId commandId) => commandId != null;

		public void PostCommand(RevitCommandId commandId) => PostedCommands.Add(commandId);
	}

	/// <summary>The session as an application sees it at start-up: the ribbon, panes, updaters and events it registers.</summary>
	public class UIControlledApplication
	{
		internal UIControlledApplication(UIApplication application)
		{
			UIApplication = application;
		}

		internal UIApplication UIApplication { get; }

		public ApplicationServices.ControlledApplication ControlledApplication => UIApplication.Application.ControlledApplication;
		public AddInId ActiveAddInId => UIApplication.ActiveAddInId;
		public IntPtr MainWindowHandle => IntPtr.Zero;
		public bool IsLateAddinLoading => false;

		public void CreateRibbonTab(string tabName) => UIApplication.CreateRibbonTab(tabName);
		public RibbonPanel CreateRibbonPanel(string panelName) => UIApplication.CreateRibbonPanel(panelName);
		public RibbonPanel CreateRibbonPanel(string tabName, string panelName) => UIApplication.CreateRibbonPanel(tabName, panelName);
		public List<RibbonPanel> GetRibbonPanels() => UIApplication.GetRibbonPanels();
		public List<RibbonPanel> GetRibbonPanels(string tabName) => UIApplication.GetRibbonPanels(tabName);
		public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => UIApplication.RegisterDockablePane(id, title, provider);
		public DockablePane GetDockablePane(DockablePaneId id) => UIApplication.GetDockablePane(id);

		public event EventHandler<IdlingEventArgs> Idling
		{
			add => UIApplication.Idling += value;
			remove => UIApplication.Idling -= value;
		}

		public event EventHandler<ViewActivatingEventArgs> ViewActivating
		{
			add => UIApplication.ViewActivating += value;
			remove => UIApplication.ViewActivating -= value;
		}

		public event EventHandler<ViewActivatedEventArgs> ViewActivated
		{
			add => UIApplication.ViewActivated += value;
			remove => UIApplication.ViewActivated -= value;
		}
	}

	/// <summary>An open document as the user sees it: its selection and active view.</summary>
	public class UIDocument
	{
		public UIDocument(Document document) : this(document, null) { }

		internal UIDocument(Document document, UIApplication application)
		{
			Document = document;
			Application = application;
			Selection = new Selection.Selection(document);
		}

		public Document Document { get; }
		public UIApplication Application { get; }
		public Selection.Selection Selection { get; }

		/// <summary>The element types whose placement was asked for, in order; Revit starts each placement after the command ends.</summary>
		internal readonly List<ElementType> PlacementRequests = new List<ElementType>();

		public void PostRequestForElementTypePlacement(ElementType elementType) => PlacementRequests.Add(elementType);

		public View ActiveView
		{
			get => Document.ActiveView;
			set
			{
				if (Application != null && Application.ActiveUIDocument == this)
					Application.ActivateView(value);
				else
					Document.ActiveView = value;
			}
		}

		public View ActiveGraphicalView => ActiveView;

		/// <summary>The views shown in a window: the active one.</summary>
		public IList<UIView> GetOpenUIViews() => ActiveView == null ? new List<UIView>() : new List<UIView> { new UIView(ActiveView.Id) };

		public void RefreshActiveView() { }

		/// <summary>Saves the document and closes it; the session then has no active document.</summary>
		public bool SaveAndClose()
		{
			if (Document.IsModifiable)
				throw new Exceptions.InvalidOperationException("The document has an open transaction.");
			Document.Save();
			Document.Close(false);
			Application?.Close(this);
			return true;
		}

		internal readonly List<ElementId> ShownElements = new List<ElementId>();

		public void ShowElements(ElementId elementId) => ShownElements.Add(elementId);

		public void ShowElements(ICollection<ElementId> elementIds) => ShownElements.AddRange(elementIds);

		public void ShowElements(Element element) => ShownElements.Add(element.Id);

		public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol) => PromptForFamilyInstancePlacement(familySymbol, new PromptForFamilyInstancePlacementOptions());

		/// <summary>Places one instance at each point the host queued for the picks, then ends as Esc does.</summary>
		public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol, PromptForFamilyInstancePlacementOptions options)
		{
			if (!familySymbol.IsActive)
				familySymbol.Activate();
			while (UI.Selection.Selection.Picks.Count > 0 && UI.Selection.Selection.Picks.Peek() is XYZ point)
			{
				UI.Selection.Selection.Picks.Dequeue();
				FamilyInstance.Place(Document, familySymbol, point, XYZ.BasisX, null, ActiveView?.GenLevel?.Id);
			}
			throw new Exceptions.OperationCanceledException();
		}
	}

	/// <summary>A window showing a view.</summary>
	public class UIView
	{
		internal UIView(ElementId viewId)
		{
			ViewId = viewId;
		}

		public ElementId ViewId { get; }

	}
}
