using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// Lists the configuration items that can be exchanged in a batch and hands back the ones the
    /// user ticks.
    /// </summary>
    internal sealed class ConfigurationExchangeDialog : XtraForm
    {
        private readonly CheckedListBoxControl ItemsListBox = new CheckedListBoxControl { Dock = DockStyle.Fill };

        private ConfigurationExchangeDialog(IEnumerable<IBatchableConfiguration> configurations)
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancelButton = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var okButton = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancelButton, okButton });
            Controls.Add(ItemsListBox);
            Controls.Add(buttons);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
            foreach (IBatchableConfiguration configuration in configurations)
            {
                ItemsListBox.Items.Add(new CheckedListBoxItem(configuration, false));
            }
        }

        /// <summary>
        /// The items ticked when the dialog is closed with OK; none when it is cancelled.
        /// </summary>
        internal static IEnumerable<IBatchableConfiguration> ShowExchange(IWin32Window owner, IEnumerable<IBatchableConfiguration> configurations)
        {
            using (var dialog = new ConfigurationExchangeDialog(configurations ?? Enumerable.Empty<IBatchableConfiguration>()))
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return Enumerable.Empty<IBatchableConfiguration>();
                }
                return dialog.ItemsListBox.CheckedItems.Cast<CheckedListBoxItem>().Select(item => (IBatchableConfiguration)item.Value).ToArray();
            }
        }
    }
}
