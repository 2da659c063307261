/*
 * Edits a list of project-parameter records in a grid while keeping a pool of document parameter
 * names that no row uses yet. Assigning Settings fills the grid's list from a configuration and
 * builds that pool from the active Revit document's parameter bindings; OnLoad then binds the list
 * and sets up the columns. While editing, the name column's lookup offers the row's own name plus
 * the pool, and renaming or deleting a row moves names between rows and pool. Reading Settings
 * packs the current rows into a new configuration, and the static SourceCommand supplies title,
 * icon and help link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Autodesk.Revit.DB;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using alleBex.Core.Data;
using alleBex.Core.Revit.Settings.Fields;
using alleBex.Core.Revit.UI;
using alleBex.Core.Settings;

namespace alleBex.Core.Revit.Settings.Forms
{
    internal sealed partial class ProjectParametersConfigForm<TConfig, TParameterData> :
    ProjectParametersConfigForm, GenericSourceType<TConfig>, IDialogSettings
    where TConfig : ProjectParametersConfigurationDataBase<TParameterData>, new()
    where TParameterData : ProjectParameterData, new()
    {
        /// <summary>
        /// The grid edits this list directly, so the Settings getter sees every row the user added,
        /// changed or deleted.
        /// </summary>
        private BindingList<TParameterData> ParameterData { get; } = new BindingList<TParameterData>();

        public ProjectParametersConfigForm()
        {
            InitializeComponent();

            // This one list instance is cleared and refilled in place by OnCustomRowCellEdit,
            // which casts DataSource back to List<string>, so it must stay a List<string>.
            ParameterLookUpEdit.DataSource = new List<string>();

            // SourceCommand is static, so clearing it on close means it must be set again before
            // another form reads Title, IconResource or HelpLink.
            FormClosed += (sender, e) =>
            {
                DisplaySettings.SourceCommand = null;
            };
        }

        /// <summary>
        /// Sorted names of document parameters used by no row; null until Settings is assigned, so
        /// Settings must be set before any name cell is edited.
        /// </summary>
        private List<string> AvailableParameterNames { get; set; }

        private void OnLoad(object sender, EventArgs e)
        {
            ShowInSpoolManagerColumn.Caption = new ToolCommand4().DisplayName;
            ShowInLocationBreakdownColumn.Caption = new LocationBreakdownCommand().DisplayName;

            ParametersGridControl.DataSource = ParameterData;

            // Each display flag is a StateCodes lookup, treated as true when nonzero.
            var measurementFields = ParametersGridView.InitializeFields<TParameterData>(
                showDescriptionField: StateCodes.GetConstant(44876) != 0,
                showCategoryField: StateCodes.GetConstant(44880) != 0,
                showTypeOrInstanceField: StateCodes.GetConstant(44884) != 0);

            // Each call binds one column to a record property through the expression and returns
            // the builder, so the three columns chain and MakeRequired comes last.
            measurementFields.InitializeField<string>(
                    NameColumn,
                    record => record.ParameterName,
                    null,
                    StateCodes.GetConstant(44896) != 0,
                    StateCodes.GetConstant(44900) != 0,
                    StateCodes.GetConstant(44904) != 0,
                    StateCodes.GetConstant(44908) != 0,
                    null,
                    null,
                    null)
                .InitializeField<bool>(
                    ShowInSpoolManagerColumn,
                    record => record.ShowInSpoolManager,
                    null,
                    StateCodes.GetConstant(44920) != 0,
                    StateCodes.GetConstant(44924) != 0,
                    StateCodes.GetConstant(44928) != 0,
                    StateCodes.GetConstant(44932) != 0,
                    null,
                    null,
                    null)
                .InitializeField<bool>(
                    ShowInLocationBreakdownColumn,
                    record => record.ShowInLocationBreakdown,
                    null,
                    StateCodes.GetConstant(44944) != 0,
                    StateCodes.GetConstant(44948) != 0,
                    StateCodes.GetConstant(44952) != 0,
                    StateCodes.GetConstant(44956) != 0,
                    null,
                    null,
                    null)
                .MakeRequired();

            // AddVisible takes the field name first, so Item2 names the bound field and Item1 is
            // the caption.
            new TConfig().GetParameterNames().ForEach(parameterTuple =>
            {
                ParametersGridView.Columns.AddVisible(parameterTuple.Item2, parameterTuple.Item1);
            });
            
            ParametersGridView.OptionsBehavior.Editable = StateCodes.GetConstant(44960) != 0;
            ParametersGridView.OptionsView.ShowGroupPanel = StateCodes.GetConstant(44964) != 0;

            ParametersGridView.ApplyDefaultStyle(new GridViewStyle());
        }

        private void OnCustomRowCellEdit(object sender,CustomRowCellEditEventArgs e)
        {
            // Only the name column gets the lookup; other columns keep their default editors.
            if(e.Column != NameColumn)
            {
                return;
            }

            // The pool never holds names already used by rows, so the row's own name goes first to
            // keep its current value selectable. Example: rows A and B, pool [C, D]; editing row A
            // offers [A, C, D].
            var availableParameterNames = (List<string>)ParameterLookUpEdit.DataSource;
            availableParameterNames.Clear();

            if(ParametersGridView.GetRow(e.RowHandle) is TParameterData parameter)
            {
                availableParameterNames.Add(parameter.ParameterName);
            }
            availableParameterNames.AddRange(AvailableParameterNames);

            e.RepositoryItem = ParameterLookUpEdit;
        }

        private void OnRowDeleting(object sender, DevExpress.Data.RowDeletingEventArgs e)
        {
            // A deleted row's name returns to the pool; passing null as the new name removes
            // nothing.
            var parameterName = (e.Row as TParameterData)?.ParameterName;

            UpdateAvailableNames(parameterName, null);
        }

        private void OnChanging(object sender, ChangingEventArgs e)
        {
            // Example: renaming A to C with pool [C, D] adds A, removes C and sorts, leaving [A,
            // D].
            UpdateAvailableNames(e.OldValue as string, e.NewValue as string);
        }

        /// <summary>
        /// Null or empty names are skipped on both sides; Add does not check for duplicates and
        /// Remove drops only the first match.
        /// </summary>
        private void UpdateAvailableNames(string previousParameterName, string currentParameterName)
        {
            if (!previousParameterName.IsNullOrEmpty())
            {
                AvailableParameterNames.Add(previousParameterName);
            }

            if (!currentParameterName.IsNullOrEmpty())
            {
                AvailableParameterNames.Remove(currentParameterName);
            }        

            AvailableParameterNames.Sort();
        }

        #region ProjectParametersConfigForm Members

        public string Title => DisplaySettings.SourceCommand.DisplayName;

        public Stream IconResource => DisplaySettings.SourceCommand.IconResource;

        public string HelpLink => DisplaySettings.SourceCommand.ClassName;

        public TConfig Settings
        {
            get
            {
                // The array holds the same record objects the grid edits, but later row additions
                // or deletions do not change it.
                var configurationData = new TConfig();

                configurationData.ParameterData = ParameterData.ToArray();

                return configurationData;
            }
            set
            {
                ParameterData.Clear();
                ParameterData.AddRange(value.ParameterData);

                AvailableParameterNames = new List<string>();

                // The pool gets every document binding name not already used by a row.
                var parameterNames = ParameterData.Select(record => record.ParameterName).ToSet();

                var projectParameters = ActiveDocumentContext.ActiveDocument.ParameterBindings;
                var projectParametersIterator = projectParameters.ForwardIterator();

                // Reset positions the iterator before the first binding, so the first MoveNext
                // lands on it.
                projectParametersIterator.Reset();
                while(projectParametersIterator.MoveNext())
                {
                    var parameterName = projectParametersIterator.Key.Name;

                    if(!parameterNames.Contains(parameterName))
                    {
                        AvailableParameterNames.Add(parameterName);
                    }
                }
                AvailableParameterNames.Sort();
            }
        }
        #endregion
        /// <summary>
        /// Being nested in a generic class, this holder exists once for each TConfig and
        /// TParameterData pair, not once overall.
        /// </summary>
        internal static class DisplaySettings
        {
            public static CommandBase2 SourceCommand { get; set; }
        }
    }
}
