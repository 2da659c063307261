/*
 * Connects the box-out grid on the sleeves configuration dialog to the model's list of box-out
 * placement definitions. The grid is bound to that list, and a binding list built for the grid
 * view maps each column to one definition property. The association method column shows text
 * descriptions instead of raw enum values. Cell-change and focus-change handlers are then
 * attached, and each column goes through the decimal format setup.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace alleBex.Core.Revit.Sleeves.Forms
{
    internal sealed partial class SleevesConfigurationDialog : ValidatableForm, IConfigurable<SleevesConfigurationData>, IDialogSettings
    {
        /// <summary>
        /// Each call attaches both grid event handlers again, so running it a second time would
        /// make each handler fire twice per event.
        /// </summary>
        private void ConfigureBoxOutBindings()
        {
            GridControlBinder.BindGridControlToList(BoxOutGridControl, Model.BoxOutPlacementDefinitions);
            // Passes the model's update, replace and no-action conflict support flags to the
            // binding list builder.
            var boxOutDefinitionBindings = GridBuilderFactory.CreateBindingList<BoxOutPlacementDefinition>(BoxOutGridView, null, Model.IsConflictUpdateSupported, null, Model.IsConflictReplaceSupported, Model.IsConflictNoActionSupported);
            boxOutDefinitionBindings.AddCellBinding(BoxesRuleNameGridColumn, x => x.RuleName);
            boxOutDefinitionBindings.AddCellBinding(BoxesBoxOutFamilyGridColumn, x => x.FamilyName);
            boxOutDefinitionBindings.AddCellBinding(BoxesBoxOutTypeGridColumn, x => x.FamilyType);
            boxOutDefinitionBindings.AddCellBinding(BoxesLoadedFilePathGridColumn, x => x.FilePathExpanded);
            boxOutDefinitionBindings.AddCellBinding(BoxesEvaluateInsulationGridColumn, x => x.EvaluateInsulation);
            boxOutDefinitionBindings.AddCellBinding(BoxesAssociationValueGridColumn, x => x.AssociationValue);
            boxOutDefinitionBindings.AddCellBinding(BoxesIncrementHeightValueGridColumn, x => x.IncrementHeightValue);
            boxOutDefinitionBindings.AddCellBinding(BoxesIncrementWidthValueGridColumn, x => x.IncrementWidthValue);
            boxOutDefinitionBindings.AddCellBinding(BoxesLengthExtensionValueGridColumn, x => x.LengthExtensionValue);
            Expression<Func<BoxOutPlacementDefinition, BoxOutAssociationMethod>> selector = source => source.AssociationMethod;
            // Text shown in the association method column for each enum value; Dictionary.Add
            // throws if a key is added twice.
            Dictionary<BoxOutAssociationMethod, string> dictionary = new Dictionary<BoxOutAssociationMethod, string>();
            dictionary.Add(BoxOutAssociationMethod.Automatic, Strings.BoxOutAssociationMethod_Description_Automatic);
            dictionary.Add(BoxOutAssociationMethod.Manual, Strings.BoxOutAssociationMethod_Description_Manual);
            boxOutDefinitionBindings.AddCellBinding(BoxesAssociationMethodGridColumn, selector, dictionary);
            BoxOutGridView.CellValueChanged += BoxOutGridView_CellValueChanged;
            BoxOutGridView.FocusedRowChanged += BoxOutGridView_FocusedRowChanged;
            // Runs SetDecimalFormatSettings on every column of the grid view, including text and
            // enum columns.
            BoxOutGridView.Columns.ForEach(SetDecimalFormatSettings);
        }
    }
}
