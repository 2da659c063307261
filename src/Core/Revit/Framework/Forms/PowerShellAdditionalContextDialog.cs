/*
 * The constructor lays out the controls from the designer code and then sets each checkbox caption
 * in code. It also fills the placeholders in each label's resource text with a line break or with
 * Revit category names. Every checkbox is then validated once. When the dialog is shown, the owner
 * window's title is appended to its own.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;

namespace alleBex.Core.Revit.Framework.Forms
{
    internal sealed partial class PowerShellAdditionalContextDialog : ValidatableForm
    {
        #region - Constructors -

        /// <summary>
        /// Instantiates a powershell additional context dialog.
        /// </summary>
        public PowerShellAdditionalContextDialog()
        {
            ////////////////////////////////////////////////////////
            // Initializes Component 
            ////////////////////////////////////////////////////////
            InitializeComponent();

            ////////////////////////////////////////////////////////
            // Custom Code
            ////////////////////////////////////////////////////////
            ActiveViewCheckEdit.Text = "Apply Changes To Active View?";
            // String.Format replaces placeholder {0} in the resource text with a line break, so
            // the wording in resources controls where the break falls.
            ActiveViewLabelControl.Text = System.String.Format(ActiveViewLabelControl.Text, System.Environment.NewLine);

            ContainedElementsCheckEdit.Text = "Include Contained Elements?";
            var containedElementCategories = new[] { Autodesk.Revit.DB.BuiltInCategory.OST_FabricationHangers, Autodesk.Revit.DB.BuiltInCategory.OST_FabricationContainment };
            // {0} becomes a line break and {1} the two category names from GetCategoryName, joined
            // as "first, second".
            ContainedElementsLabelControl.Text = System.String.Format(ContainedElementsLabelControl.Text, System.Environment.NewLine, System.String.Join(", ", containedElementCategories.Select(item => item.GetCategoryName())));

            NestedElementsCheckEdit.Text = "Include Nested Elements?";
            NestedElementsLabelControl.Text = System.String.Format(NestedElementsLabelControl.Text, System.Environment.NewLine);

            ConnectedCheckEdit.Text = "Include Connected Elements?";
            ConnectedLabelControl.Text = System.String.Format(ConnectedLabelControl.Text, System.Environment.NewLine);

            LinkedModelsCheckEdit.Text = "Include Linked Models?";
            // Unlike the other labels, {0} here receives the linked-models category name rather
            // than a line break.
            LinkedModelsLabelControl.Text = System.String.Format(LinkedModelsLabelControl.Text, Autodesk.Revit.DB.BuiltInCategory.OST_RvtLinks.GetCategoryName());

            TraversalCheckEdit.Text = "Perform Traversal?";
            TraversalLabelControl.Text = System.String.Format(TraversalLabelControl.Text, System.Environment.NewLine);

            var checkEditControls = new[] { ActiveViewCheckEdit, ContainedElementsCheckEdit, NestedElementsCheckEdit, ConnectedCheckEdit, LinkedModelsCheckEdit, TraversalCheckEdit };
            // DoValidate runs each editor's validation once, so the checkbox values are checked
            // before the user changes anything.
            checkEditControls.ForEach(checkEdit => checkEdit.DoValidate());

            // When there is no owner, the null-conditional yields an empty string, so the title
            // ends in " - ".
            base.Shown += (sender, args) => this.Text = System.String.Concat(this.Text, " - ", base.Owner?.Text ?? System.String.Empty);
        }

        #endregion
    }
}
