/*
 * Declares the controls of a form for editing a selection filter and the state that goes with
 * them: a tree of rules, a tree of categories, name and group fields, option tabs and a list of
 * linked models. The form also holds the operation and category lists, the set of valid operands
 * and the filter being edited. ConfigureFormControls runs as an event handler and fills the format
 * placeholders in captions and tooltips, mostly from other controls' text. It also wires the
 * PowerShell checkbox, lays out label and editor pairs, attaches a state tracker and registers
 * IsFilterValid as a validation callback. AvailableCategories reads the active document's
 * categories through two instance predicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using alleBex.Core.DataStructures;

using alleBex.Core.Extensions;

using alleBex.Core.Revit.SelectionFilter.Filters;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.Utilities;
using alleBex.Core.Utilities;

namespace alleBex.Core.Revit.SelectionFilter.Forms
{
    internal sealed partial class SelectionFilterDesigner : ValidatableForm
    {
        private IContainer components;
        private PopupMenu RulesTreeListPopupMenu;
        private BarButtonItem RulesTreeListPopupConvertOrButton;
        private BarButtonItem RulesTreeListPopupConvertAndButton;
        private BarButtonItem RulesTreeListPopupDeleteButton;
        private BarButtonItem RulesTreeListPopupDuplicateButton;
        private BarManager RulesTreeListBarManager;
        private BarButtonItem RulesTreeListPopupAddAndButton;
        private BarButtonItem RulesTreeListPopupAddOrButton;
        private BarButtonItem RulesTreeListPopupAddButton;
        private SimpleButton DeleteButton;
        private SimpleButton DuplicateButton;
        private SimpleButton AddOrButton;
        private SimpleButton AddAndButton;
        private SimpleButton AddConditionButton;
        private TreeList RulesTreeList;
        private TreeListColumn RulesAndOrColumn;
        private TreeListColumn RulesParameterColumn;
        private RepositoryItemComboBox RulesParameterComboBoxEdit;
        private TreeListColumn RulesOperatorColumn;
        private TreeListColumn RulesInputTypeColumn;
        private TreeListColumn RulesValueColumn;
        private RepositoryItemTextEdit RulesValueTextEdit;
        private TreeList CategoryTreeList;
        private TreeListColumn CategoryListNameColumn;
        private ConfigurationFormAction ConfigurationFormAction;
        private GroupControl NameGroupControl;
        private TextEdit NameTextEdit;
        private CheckEdit HideUncheckedCategoriesCheckEdit;
        private RepositoryItemLookUpEdit RulesOperatorLookUpEdit;
        private RepositoryItemLookUpEdit RulesInputTypeLookUpEdit;
        private SimpleButton UncheckAllCategoriesButton;
        private SimpleButton CheckAllCategoriesButton;
        private TextEdit GroupTextEdit;
        private LabelControl GroupLabelControl;
        private TextEdit SubGroupTextEdit;
        private LabelControl SubGroupLabelControl;
        private BarManager ToolBarManager;
        private Bar MainMenuBar;
        private BarButtonItem ExportButtonItem;
        private BarButtonItem ImportButtonItem;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl4;
        private GroupControl RulesGroupControl;
        private GroupControl CategoriesGroupControl;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem CopyButtonItem;
        private XtraTabControl OptionsTabControl;
        private XtraTabPage OptionsTabPage;
        private SimpleButton EditPowerShellScript;
        private CheckEdit EnablePowerShellCheckEdit;
        private CheckEdit ForceDotNotEvaulationCheckEdit;
        private CheckEdit CaseSensitiveConditionsCheckEdit;
        private GroupControl DefaultActionGroupControl;
        private CheckEdit DefaultActionCheckEdit;
        private ComboBoxEdit DefaultActionComboEdit;
        private SpinEdit PrecisionSpinEdit;
        private LabelControl PrecisionLabelControl;
        private GroupControl ExpansionOptionsGroupControl;
        private CheckEdit IncludeNestedCheckEdit;
        private CheckEdit ExpandAssembliesGroupsCheckEdit;
        private CheckEdit IncludeInsulationCheckEdit;
        private XtraTabPage LinkedModelsTabPage;
        private CheckedListBoxControl LinkedModelsCheckedListBox;
        private LabelControl ExpansionOptionsNoteLabelControl;
        private CheckEdit IgnoreLinksCheckEdit;
        private GroupControl FilterOptionsGroupControl;
        private DevExpress.Utils.ToolTipController DefaultToolTipController;

        /// <summary>
        /// Static, so every designer instance in the session shares this value; both of its boolean
        /// flags come from StateCodes constants tested against zero.
        /// </summary>
        private static SessionProperty<bool> HideUnselectedCategories { get; } = new SessionProperty<bool>("TrueHideUnselectedCategories", StateCodes.GetConstant(7276) != 0, StateCodes.GetConstant(7280) != 0, null, null);

        internal static string DefaultHelpLink { get; set; }

        /// <summary>
        /// Has only a getter, so the list object can be set only during construction; the
        /// operations inside it can still change.
        /// </summary>
        private BindableList<SelectionFilterOperation> OperationList { get; }
        private BindableList<CategoryNode> CategoryList { get; }

        private bool IsEmbeddedFilter { get; }

        private bool RefreshRulesParametersNeeded { get; set; }
        /// <summary>
        /// A HashSet, so adding an operand that is already present does not store it twice.
        /// </summary>
        private HashSet<SelectionFilterOperand> ValidOperands { get; }

        private SelectionFilter EditFilter { get; set; }

        private PowerShellTestRule PowerShellFields { get; set; }

        internal IEnumerable<Category> AvailableCategories
        {
            // This is evaluated lazily on each enumeration and re-reads the active document every
            // time. A category is kept only if IsCategoryFiltered and then IsCategoryVisible both
            // accept it, so an empty result means every category failed one of the two checks.
            get { return ActiveDocumentContext.ActiveDocument.Settings.Categories.Cast<Category>().Where(IsCategoryFiltered).Where(IsCategoryVisible); }
        }
        
        /// <summary>
        /// Takes the assembly-expansion categories and appends one more built-in category cast from
        /// a constant; converting to a set drops that extra entry if it is already in the list.
        /// </summary>
        private static HashSet<BuiltInCategory> AllowedInternalCategories { get; } =
            Sequences.ToSet(Sequences.AppendItem(AllowedAssemblyExpansionCategories, (BuiltInCategory)StateCodes.GetConstant(7284)));

        private Predicate<Category> CategoryAllowed { get; }

        /// <summary>
        /// A method-group conversion, so the delegate calls IsCategoryAvailable directly.
        /// </summary>
        private static Predicate<Category> DefaultCategoryFilter { get; } = IsCategoryAvailable;


        private void ConfigureFormControls(object sender, EventArgs e)
        {
            // Formats the checkbox text as a template and replaces it, so later runs no longer
            // find the placeholder; for example, two categories named A and B become "A, B" in the
            // text.
            ExpandAssembliesGroupsCheckEdit.Text = string.Format(ExpandAssembliesGroupsCheckEdit.Text, string.Join(", ", AllowedAssemblyExpansionCategories.Select(GetBuiltInCategoryName)));

            EnablePowerShellCheckEdit.CheckedChanged += EnablePowerShellCheckEdit_CheckedChanged;

            // Fills each caption's placeholder with an ellipsis, so a template such as "Export{0}"
            // becomes "Export...".
            ExportButtonItem.Caption = string.Format(ExportButtonItem.Caption, "...");
            ImportButtonItem.Caption = string.Format(ImportButtonItem.Caption, "...");

            // The new command is created only to read its display name; the caption template takes
            // that name as {0} and the holder's current value as {1}.
            CopyButtonItem.Caption = string.Format(CopyButtonItem.Caption, new ShowSelectionFilterCommand().DisplayName, SingletonHolder10112.GetCurrent());

            // Runs the same layout step on the label and on its editor so that the pair is laid
            // out together.
            new BaseControl[] { GroupLabelControl, GroupTextEdit }.ForEach(LayoutGroupLabel);
            new BaseControl[] { SubGroupLabelControl, SubGroupTextEdit }.ForEach(LayoutSubGroupLabel);

            // Each of these three tooltips is formatted with the title of the categories group, so
            // the tooltips stay in step with the group's caption.
            ControlBindings.SetFormattedToolTip(HideUncheckedCategoriesCheckEdit, ToolTipSource, HideUncheckedCategoriesCheckEdit, new[] { CategoriesGroupControl.Text });

            ControlBindings.SetFormattedToolTip(CheckAllCategoriesButton, ToolTipSource, CheckAllCategoriesButton, new[] { CategoriesGroupControl.Text });

            ControlBindings.SetFormattedToolTip(UncheckAllCategoriesButton, ToolTipSource, UncheckAllCategoriesButton, new[] { CategoriesGroupControl.Text });

            // Both format arguments are the categories group title, so the template can name the
            // group in two places.
            RulesParameterColumn.ToolTip = string.Format(RulesParameterColumn.ToolTip, CategoriesGroupControl.Text, CategoriesGroupControl.Text);

            // The input-type and value tooltips both refer to the input-type column by its
            // caption.
            RulesInputTypeColumn.ToolTip = string.Format(RulesInputTypeColumn.ToolTip, RulesInputTypeColumn.Caption);

            RulesValueColumn.ToolTip = string.Format(RulesValueColumn.ToolTip, RulesInputTypeColumn.Caption);

            new BaseControl[] { PrecisionLabelControl, PrecisionSpinEdit }.ForEach(LayoutPrecisionLabel);

            // The add-condition tooltip names the AND and OR buttons by their current text.
            ControlBindings.SetFormattedToolTip(AddConditionButton, ToolTipSource, AddConditionButton, new[] { AddAndButton.Text, AddOrButton.Text });

            // The tracker's boolean option comes from a StateCodes constant compared against zero.
            StateHolder98.Attach(this, new FormStateTracker(this, StateCodes.GetConstant(6272) != 0));
            // Passes IsFilterValid as a Func<bool>, so validity is computed again each time the
            // callback is invoked rather than taken once here.
            InstanceHolder024.Assign(InstanceHolder792.Resolve(SingletonHolder784.Resolve(this)), new Func<bool>(IsFilterValid));
        }
    }
}
