using System.Linq;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed partial class RenameSpoolDialog : ValidatableForm
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="RenameSpoolDialog" /> type.
        /// </summary>
        /// <param name="nameProviderPrefix">
        ///     The prefix to show within the dynamic name provider.
        /// </param>
        public RenameSpoolDialog(string nameProviderPrefix)
        {
            InitializeComponent();

            #region Dynamic Controls

            ApplyNamePrefix(nameProviderPrefix);
            // Needs an active document when the dialog is constructed.
            NewValueDynamicNameTextEdit.Items.SetDocument(ActiveDocumentContext.ActiveDocument);
            var checkEdits = new[] { RenumberCheckEdit, FindAndReplaceCheckEdit };
            checkEdits.ForEach(checkEdit => ControlBindings.RaiseCheckedChanged(checkEdit));
            ControlBindings.ArrangeCheckEdits(checkEdits, CheckEditHolder.CheckEdit);

            this.CreateValidator()
                .AddTextEdit(NewValueDynamicNameTextEdit, RenameNewValueLabel)
                .ValidateIf(RenumberCheckEdit, true);

            // The find text is validated only when renumbering is off. The replace text is never
            // validated, so it may be empty.
            this.CreateValidator()
                .AddTextEdit(FindTextEdit, FindLabelControl)
                .ValidateIf(RenumberCheckEdit, false);

            // This rule runs in both modes, but IsNewNameValid passes whenever renumbering is off.
            // Its message says the field is blank, yet it also fails when the pattern does not
            // parse.
            this.CreateValidator()
                .AddCustomRule(IsNewNameValid, Properties.Resources.ERROR_BLANK + RenameNewValueLabel.Text);

            #endregion
        }

        /// <summary>
        ///     Gets the <see cref="SpoolRenameAlgorithm" /> created based on the selections in the window.
        /// </summary>
        /// <returns>
        ///     The <see cref="SpoolRenameAlgorithm" /> resolved from the state of the window.
        /// </returns>
        public SpoolRenameAlgorithm CreateRenameAlgorithm()
        {
            if (RenumberCheckEdit.Checked)
            {
                var result = new InOrderSpoolRenameAlgorithm();
                result.NextValuePattern = NewValueDynamicNameTextEdit.Text;
                return result;
            }

            if (FindAndReplaceCheckEdit.Checked)
            {
                var result = new FindReplaceSpoolRenameAlgorithm();
                result.FindText = FindTextEdit.Text;
                result.MatchCase = CaseSensitiveCheckEdit.Checked;
                result.ReplaceText = ReplaceTextEdit.Text;
                return result;
            }

            // Returns null when neither option is checked, so callers must handle null.
            return null;
        }

        private bool IsNewNameValid()
        {
            if (RenumberCheckEdit.Checked)
            {
                if (NewValueDynamicNameTextEdit.Text.Any())
                {
                    string baseString, digitString;
                    // Only whether the pattern parses matters. The base and digit parts are
                    // discarded here.
                    return NewValueDynamicNameTextEdit.Text.ParseNumberedString(out baseString, out digitString);
                }

                return false;
            }
            return true;
        }

        /// <summary>
        ///     Shows the prefix in the dynamic name provider, as the start of the new name.
        /// </summary>
        private void ApplyNamePrefix(string nameProviderPrefix)
        {
            NewValueDynamicNameTextEdit.Text = nameProviderPrefix;
        }
    }
}
