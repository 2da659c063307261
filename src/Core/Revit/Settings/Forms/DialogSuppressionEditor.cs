#nullable disable
using System.Windows.Forms;

namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// Dialog suppression editor
    /// </summary>
    internal sealed partial class DialogSuppressionEditor : ValidatableForm
    {
        /// <summary>
        /// Default ctor
        /// </summary>
        public DialogSuppressionEditor()
        {
            // Creates the grid and columns and wires the Load handler that fills them.
            InitializeComponent();
        }
    }

}
