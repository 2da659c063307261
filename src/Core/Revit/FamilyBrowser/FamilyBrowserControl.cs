/*
 * Resets the family browser's four grouping toggles when the reset link is clicked, exposes a
 * static family-load event that any code can raise, and defines a serializable pairing of a unique
 * key with a hotkey.
 */
using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.FamilyBrowser {


    // ==================== CONTROL ======================

    internal sealed partial class FamilyBrowserControl : EventData
    {
        public FamilyBrowserControl()
        {
            InitializeComponent();
        }

        internal static event EventHandler RevitFamilyLoad;

        /// <summary>
        /// The sender is null because the event is static, and the null-conditional invoke does
        /// nothing when no handler is subscribed.
        /// </summary>
        internal static void RaiseRevitFamilyLoadEvent() => RevitFamilyLoad?.Invoke(null, EventArgs.Empty);

        /// <summary>
        /// Unchecks each grouping button in turn, subcategory first.
        /// </summary>
        private void resetGroupingHyperlinkLabelControl_Click(object sender, EventArgs e)
        {
            SubCategoryGroupCheckButton.Checked = false;
            CategoryGroupCheckButton.Checked = false;
            LibraryGroupCheckButton.Checked = false;
            ManufacturerGroupCheckButton.Checked = false;
        }
    }

    /// <summary>
    /// Marked serializable so instances can be persisted, and hidden from editor member lists.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HotKeyBinding
    {
        public string UniqueKey { get; set; }

        public string HotKey { get; set; }
    }
}
