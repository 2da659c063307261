using System;
using System.Linq;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The add-in's user settings.
    /// </summary>
    [Serializable]
    internal sealed class GlobalUserSettingsData : GlobalUserSettingsDataBase
    {
        public SheetSettingsData SheetSettings { get; set; } = new SheetSettingsData();

        public HotKeySettings HotKeySettings { get; set; } = new HotKeySettings();

        /// <summary>
        /// The angle, in degrees, that the spool rotate command turns a spool by.
        /// </summary>
        public double SpoolRotationAngle { get; set; }

        public int ParameterSyncMainIndex { get; set; }

        public bool ParameterSyncRunOnDocumentOpen { get; set; }

        /// <summary>
        /// The file the system family configuration is read from.
        /// </summary>
        public string SystemFamilyConfigurationFile { get; set; }

        /// <summary>
        /// The ribbon panels the user has ticked in the settings dialog.
        /// </summary>
        public string[] RibbonPanels { get; set; } = Array.Empty<string>();

        /// <summary>
        /// The limits of the element property panels.
        /// </summary>
        public ExecutionLimitsData ExecutionLimits { get; set; } = new ExecutionLimitsData();

        /// <summary>
        /// Two options of the parameter push that the export command sets for its push and puts
        /// back afterwards.
        /// </summary>
        public bool PushOptionFirst { get; set; }

        public bool PushOptionSecond { get; set; }

        /// <summary>
        /// The notification settings: popups on, the check interval, normal popups included, and
        /// the time of the last check.
        /// </summary>
        public (bool Enabled, double Interval, bool IncludeNormalPopup, DateTime LastCheckTime) Notifications { get; set; } = (false, 5, false, DateTime.MinValue);

        /// <summary>
        /// The folder the shared selection filters are kept in.
        /// </summary>
        public string SelectionFilterStorePath { get; set; } = "";

        /// <summary>
        /// The key that resets the view's selection filter.
        /// </summary>
        public string SelectionFilterResetHotKey { get; set; } = "";

        /// <summary>
        /// The messages a user has chosen not to be shown again.
        /// </summary>
        public SuppressibleDialogMessage[] SuppressibleDialogMessages { get; set; } = Array.Empty<SuppressibleDialogMessage>();

        /// <summary>
        /// Replaces the stored messages that the given ones stand for (same feature, title and
        /// text) and stores the settings.
        /// </summary>
        internal void SaveSuppressibleDialogMessages(SuppressibleDialogMessage[] messages)
        {
            SuppressibleDialogMessages = SuppressibleDialogMessages
                .Select(stored => messages.FirstOrDefault(m => m.Feature == stored.Feature && m.Title == stored.Title && m.Message == stored.Message) ?? stored)
                .ToArray();
            ApplicationBase.Update();
        }

        /// <summary>
        /// Whether the selection filter designer hides the categories a filter does not hold.
        /// </summary>
        public bool HideUncheckedCategories { get; set; }
    }
}
