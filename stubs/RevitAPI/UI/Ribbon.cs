// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
	public enum RibbonItemType
	{
		PushButton = 0,
		PulldownButton = 1,
		SplitButton = 2,
		ToggleButton = 3,
		RadioButtonGroup = 4,
		ComboBoxMember = 5,
		ComboBox = 6,
		TextBox = 7
	}

	public enum ContextualHelpType
	{
		None = 0,
		Url = 1,
		ContextId = 2,
		ChmFile = 3
	}

	public class ContextualHelp
	{
		public ContextualHelp(ContextualHelpType helpType, string helpPath)
		{
			HelpType = helpType;
			HelpPath = helpPath;
		}

		public ContextualHelpType HelpType { get; }
		public string HelpPath { get; set; }
	}

	/// <summary>What an item is made from: its name, text and tooltips.</summary>
	public abstract class RibbonItemData
	{
		internal RibbonItemData(string name)
		{
			Name = name;
		}

		public string Name { get; set; }
		public string ToolTip { get; set; }
		public string LongDescription { get; set; }
		/// <summary>An image; the host keeps it as it is given.</summary>
		public object ToolTipImage { get; set; }
		internal ContextualHelp ContextualHelp { get; private set; }

		public void SetContextualHelp(ContextualHelp contextualHelp) => ContextualHelp = contextualHelp;
	}

	public abstract class ButtonData : RibbonItemData
	{
		internal ButtonData(string name, string text) : base(name)
		{
			Text = text;
		}

		public string Text { get; set; }
		public object Image { get; set; }
		public object LargeImage { get; set; }
	}

	public class PushButtonData : ButtonData
	{
		public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
		{
			AssemblyName = assemblyName;
			ClassName = className;
		}

		public string AssemblyName { get; set; }
		public string ClassName { get; set; }
		public string AvailabilityClassName { get; set; }
	}

	public class PulldownButtonData : ButtonData
	{
		public PulldownButtonData(string name, string text) : base(name, text) { }
	}

	public class SplitButtonData : PulldownButtonData
	{
		public SplitButtonData(string name, string text) : base(name, text) { }
	}

	/// <summary>An item on a panel; it keeps the data it was made from.</summary>
	public class RibbonItem
	{
		private readonly Windows.RibbonItem m_RibbonItem;
		private ContextualHelp contextualHelp;

		internal RibbonItem(RibbonItemData data, RibbonItemType itemType, Windows.RibbonItem windowsItem)
		{
			Name = data.Name;
			ToolTip = data.ToolTip;
			LongDescription = data.LongDescription;
			ToolTipImage = data.ToolTipImage;
			contextualHelp = data.ContextualHelp;
			ItemType = itemType;
			m_RibbonItem = windowsItem;
			m_RibbonItem.Id = data.Name;
		}

		public string Name { get; }
		public RibbonItemType ItemType { get; }
		public string ToolTip { get; set; }
		public string LongDescription { get; set; }
		public object ToolTipImage { get; set; }

		public bool Enabled
		{
			get => m_RibbonItem.IsEnabled;
			set => m_RibbonItem.IsEnabled = value;
		}

		public bool Visible
		{
			get => m_RibbonItem.IsVisible;
			set => m_RibbonItem.IsVisible = value;
		}

		/// <summary>The text shown on the item.</summary>
		public string ItemText
		{
			get => m_RibbonItem.Text;
			set => m_RibbonItem.Text = value;
		}

		public ContextualHelp GetContextualHelp() => contextualHelp;

		public void SetContextualHelp(ContextualHelp contextualHelp) => this.contextualHelp = contextualHelp;

		internal Windows.RibbonItem WindowsItem => m_RibbonItem;

		internal static RibbonItem Create(RibbonItemData data)
		{
			switch (data)
			{
				case PushButtonData push:
					return new PushButton(push);
				case SplitButtonData split:
					return new SplitButton(split);
				case PulldownButtonData pulldown:
					return new PulldownButton(pulldown, RibbonItemType.PulldownButton);
				default:
					throw new ArgumentException("This kind of item is not supported.", nameof(data));
			}
		}
	}

	public class RibbonButton : RibbonItem
	{
		internal RibbonButton(ButtonData data, RibbonItemType itemType) : base(data, itemType, new Windows.RibbonButton())
		{
			ItemText = data.Text;
			Image = data.Image;
			LargeImage = data.LargeImage;
		}

		public object Image { get; set; }
		public object LargeImage { get; set; }
	}

	/// <summary>A button that runs a command class of an add-in assembly.</summary>
	public class PushButton : RibbonButton
	{
		internal PushButton(PushButtonData data) : base(data, RibbonItemType.PushButton)
		{
			AssemblyName = data.AssemblyName;
			ClassName = data.ClassName;
			AvailabilityClassName = data.AvailabilityClassName;
		}

		public string AssemblyName { get; set; }
		public string ClassName { get; set; }
		public string AvailabilityClassName { get; set; }
	}

	public class PulldownButton : RibbonButton
	{
		internal readonly List<RibbonItem> Items = new List<RibbonItem>();

		internal PulldownButton(PulldownButtonData data, RibbonItemType itemType) : base(data, itemType) { }

		public PushButton AddPushButton(PushButtonData buttonData)
		{
			var button = new PushButton(buttonData);
			Items.Add(button);
			return button;
		}

		public void AddSeparator() { }

		public IList<PushButton> GetItems() => Items.OfType<PushButton>().ToList();
	}

	/// <summary>A pulldown whose face runs its current button.</summary>
	public class SplitButton : PulldownButton
	{
		private PushButton currentButton;

		internal SplitButton(SplitButtonData data) : base(data, RibbonItemType.SplitButton) { }

		public bool IsSynchronizedWithCurrentItem { get; set; } = true;

		public PushButton CurrentButton
		{
			get => currentButton ?? GetItems().FirstOrDefault();
			set => currentButton = value;
		}
	}

	/// <summary>A panel on a ribbon tab with the items added to it, stacked ones in their stacks.</summary>
	public class RibbonPanel
	{
		internal readonly List<RibbonItem> Items = new List<RibbonItem>();
		internal readonly List<IList<RibbonItem>> Stacks = new List<IList<RibbonItem>>();
		internal readonly Windows.RibbonPanel WindowsPanel = new Windows.RibbonPanel();

		internal RibbonPanel(string tabName, string name)
		{
			TabName = tabName;
			Name = name;
			WindowsPanel.Source.Id = name;
			WindowsPanel.Source.Title = name;
		}

		internal string TabName { get; }
		public string Name { get; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;

		public string Title
		{
			get => WindowsPanel.Source.Title;
			set => WindowsPanel.Source.Title = value;
		}

		private RibbonItem Add(RibbonItemData itemData)
		{
			var item = RibbonItem.Create(itemData);
			Items.Add(item);
			WindowsPanel.Source.Items.Add(item.WindowsItem);
			return item;
		}

		public RibbonItem AddItem(RibbonItemData itemData) => Add(itemData);

		public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => AddStack(item1, item2);

		public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => AddStack(item1, item2, item3);

		private IList<RibbonItem> AddStack(params RibbonItemData[] data)
		{
			var stack = data.Select(Add).ToList();
			Stacks.Add(stack);
			return stack;
		}

		public void AddSeparator() { }

		public void AddSlideOut() { }

		public IList<RibbonItem> GetItems() => Items.ToList();
	}
}
