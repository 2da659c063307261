using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The add-in's application: on startup it loads the user settings, starts the components of
    /// <see cref="GetCommands"/>, builds the product's ribbon tab and the panel it adds to the
    /// Modify tab; on shutdown it stops the components and saves the user settings.
    /// </summary>
    public abstract class ApplicationBase : IExternalApplication
    {
        private readonly List<IAddinLifecycle> startedComponents = new List<IAddinLifecycle>();

        /// <summary>
        /// The application that Revit started last.
        /// </summary>
        internal static ApplicationBase Current { get; private set; }

        /// <summary>
        /// The vendor id under which the add-in's extensible storage schemas are made.
        /// </summary>
        internal static string VendorId => nameof(alleBex);

        internal static string ActiveApplicationBase => VendorId;

        internal static string SharedParameterFile => VendorId;

        internal static string AddInTitle => Current?.ProductName;

        internal static ConfigurationList Configurations { get; } = new ConfigurationList();

        /// <summary>
        /// The last status message set; nothing shows it.
        /// </summary>
        internal static string StatusMessage { get; private set; }

        /// <summary>
        /// The product's name: the title of its ribbon tab and of its panel on the Modify tab.
        /// </summary>
        protected abstract string ProductName { get; }

        internal GlobalUserSettingsDataBase UserSettings { get; private set; }

        internal abstract IEnumerable<IAddinLifecycle> GetCommands();

        protected abstract void BuildRibbon(UIControlledApplication application, string productTabName);

        protected abstract void BuildModifyPanel(RibbonPanel modifyPanel);

        private protected abstract GlobalUserSettingsDataBase LoadUserSettingsData();

        private protected abstract void SaveUserSettingsData();

        public Result OnStartup(UIControlledApplication application)
        {
            Current = this;
            string productTabName = ProductName;
            application.CreateRibbonTab(productTabName);
            BuildRibbon(application, productTabName);

            // Revit makes panels only on the add-in's own tabs, so the Modify panel is built there
            // and then moved to the Modify tab.
            RibbonPanel modifyPanel = application.CreateRibbonPanel(productTabName, productTabName);
            BuildModifyPanel(modifyPanel);
            RibbonHelper.TryMovePanel(productTabName, RibbonHelper.ModifyTabName, modifyPanel.Name);

            ActiveDocumentContext.Initialize(application, ProductName, GetType().Assembly, GlobalUserSettingsDataBase.DataFolder);
            UserSettings = LoadUserSettingsData();

            foreach (IAddinLifecycle component in GetCommands())
            {
                if (component.TryStart(application))
                {
                    startedComponents.Add(component);
                }
            }
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            foreach (IAddinLifecycle component in startedComponents.AsEnumerable().Reverse())
            {
                component.Stop(application);
            }
            startedComponents.Clear();
            SaveUserSettingsData();
            return Result.Succeeded;
        }

        /// <summary>
        /// Stores the user settings after a settings dialog has changed them.
        /// </summary>
        internal static void Update()
        {
            Current?.SaveUserSettingsData();
        }

        /// <summary>
        /// Shows the message in a task dialog; a status message is only kept (<see cref="SetStatusMessage"/>).
        /// </summary>
        internal static void ShowMessageBox(string title, string message, bool isStatusMessage = false)
        {
            if (isStatusMessage)
            {
                SetStatusMessage(title, message);
                return;
            }
            TaskDialog.Show(title, message);
        }

        internal static void ShowException(Exception exception, string title)
        {
            TaskDialog.Show(title, exception?.Message ?? string.Empty);
        }

        /// <summary>
        /// Keeps the text in <see cref="StatusMessage"/> only; the first commit holds no code that shows it.
        /// </summary>
        internal static void SetStatusMessage(string title, string message)
        {
            StatusMessage = string.IsNullOrEmpty(title) ? message : title + ": " + message;
        }

        /// <summary>
        /// The languages the add-in's text can be shown in.
        /// </summary>
        internal enum Languages
        {
        }

        /// <summary>
        /// The named configurations the user can switch between, and the active one. It holds only the
        /// items that SetActive was given, none at start, and Active is read by nothing: the first commit
        /// holds no code that fills or applies the configurations, so DialogCommand's list starts empty.
        /// </summary>
        internal sealed class ConfigurationList
        {
            private readonly List<object> items = new List<object>();

            internal object Active { get; private set; }

            internal object[] GetItems() => items.ToArray();

            internal void SetActive(object item)
            {
                if (item != null && !items.Contains(item))
                {
                    items.Add(item);
                }
                Active = item;
            }
        }
    }
}
