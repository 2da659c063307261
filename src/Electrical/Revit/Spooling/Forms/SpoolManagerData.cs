/*
 * Holds the electrical row data for the spool manager grid, adding to the base spool fields the
 * name of the phase an assembly was created in. Initialize fills Phase from the assembly's own
 * document, while the bar-item, grid-view and column-name hooks add nothing here. The private
 * formatting-rule helpers each test whether a grid column is bound to one spool property by
 * comparing its FieldName with that property's name, resolved from a lambda on this instance.
 */
using System;
using Autodesk.Revit.DB;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Spooling.Forms;


namespace alleBex.Electrical.Revit.Spooling.Forms
{
    internal sealed class SpoolManagerData : SpoolManagerDataBase
    {
        #region  Constructor(s)

        public SpoolManagerData()
        {
           
        }

        #endregion

        #region  Property(ies)

        public string Phase { get; set; }
        #endregion

        #region Event(s)

        public override void Initialize(
            AssemblyInstance assemblyInstance)
        {
            // The phase element is looked up by the assembly's CreatedPhaseId and its Name read
            // directly, so the id must resolve to an element in that document.
            Phase =
                assemblyInstance.
                Document.
                GetElement(
                    assemblyInstance.CreatedPhaseId).
                Name;
        }

           /// <summary>
           /// Leaves the bar untouched, so electrical spools get only the items added elsewhere.
           /// </summary>
           public override void AddSpoolBarItems(
            Bar bar,
            GridView spoolView,
            Document document,
            Func<SpoolManagerDataBase[]> getSpoolCollection)
        {
        }

           /// <summary>
           /// Sets nothing on the grid view of its own.
           /// </summary>
           public override void ApplyGridView<T>(
            GridView gridView,
            Core.Revit.Spooling.SpoolRowCollection<T> rows,
            Document doc)
        {
        }

        #endregion

        #region Method(s)

        /// <summary>
        /// Returns null rather than an empty array.
        /// </summary>
        public override string[] GetColumnNames() => null;

        #endregion

    #region  Formatting Rules

        /// <summary>
        /// True only when the column's FieldName equals the SpoolSheetCondition property name
        /// exactly, since string.Equals here is ordinal and case-sensitive; TSpoolData plays no
        /// part, as the name is resolved from this instance.
        /// </summary>
        private bool CreateSpoolSheetFormattingRule<TSpoolData>(
            GridColumn formatRuleTargetColumn)
            where TSpoolData :
                SpoolManagerDataBase,
                new()
        {
            var fieldName =
                formatRuleTargetColumn.
                FieldName;

            return
                string.Equals(
                    fieldName,
                    this.GetPropertyName(
                        Data => Data.SpoolSheetCondition));
        }
    
        /// <summary>
        /// Same test as the spool sheet rule, against SpoolStatus; a column named "spoolstatus"
        /// would not match because of case.
        /// </summary>
        private bool CreateSpoolStatusFormattingRule<TSpoolData>(
            GridColumn formatRuleTargetColumn)
            where TSpoolData :
                SpoolManagerDataBase,
                new()
        {
            var fieldName =
                formatRuleTargetColumn.
                FieldName;

            return
                string.Equals(
                    fieldName,
                    this.GetPropertyName(
                        Data => Data.SpoolStatus));
        }
    
        /// <summary>
        /// Same test against SpoolName.
        /// </summary>
        private bool CreateSpoolNameFormattingRule<TSpoolData>(
            GridColumn formatRuleTargetColumn)
            where TSpoolData :
                SpoolManagerDataBase,
                new()
        {
            var fieldName =
                formatRuleTargetColumn.
                FieldName;

            return
                string.Equals(
                    fieldName,
                    this.GetPropertyName(
                        Data => Data.SpoolName));
        }

        /// <summary>
        /// Same test against Level.
        /// </summary>
        private bool CreateSpoolLevelFormattingRule<TSpoolData>(
            GridColumn formatRuleTargetColumn)
            where TSpoolData :
                SpoolManagerDataBase,
                new()
        {
            var fieldName =
                formatRuleTargetColumn.
                FieldName;

            return
                string.Equals(
                    fieldName,
                    this.GetPropertyName(
                        Data => Data.Level));
        }

        /// <summary>
        /// Same test against Phase, the property this class fills in Initialize.
        /// </summary>
        private bool CreateSpoolPhaseFormattingRule<TSpoolData>(
            GridColumn formatRuleTargetColumn)
            where TSpoolData :
                SpoolManagerDataBase,
                new()
        {
            var fieldName =
                formatRuleTargetColumn.
                FieldName;

            return
                string.Equals(
                    fieldName,
                    this.GetPropertyName(
                        Data => Data.Phase));
        }

        /// <summary>
        /// Same test against TitleBlock; a column with a null FieldName simply yields false.
        /// </summary>
        private bool CreateSpoolTitleBlockFormattingRule<TSpoolData>(
            GridColumn formatRuleTargetColumn)
            where TSpoolData :
                SpoolManagerDataBase,
                new()
        {
            var fieldName =
                formatRuleTargetColumn.
                FieldName;

            return
                string.Equals(
                    fieldName,
                    this.GetPropertyName(
                        Data => Data.TitleBlock));
        }
    #endregion
    }
}
