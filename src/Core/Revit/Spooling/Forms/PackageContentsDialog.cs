/*
 * Builds a read-only grid with one row for each element, and each nested element, of a set of
 * prefab packages. The constructor pairs every element with its owning package and snapshots the
 * element's values into PackageContentsData, all before the form is shown. The Load handler then
 * binds those rows to the grid, blocks adding and deleting rows, and maps each designer column to
 * a field of the package or the snapshot. A display-text handler blanks lengths that carry the
 * not-valid marker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;
using DevExpress.Utils;
using XtraGrid = DevExpress.XtraGrid;

namespace alleBex.Core.Revit.Spooling.Forms
{
    internal sealed class PackageContentsDialog : ValidatableForm
    {
        #region Designer fields
        private IContainer components;
        private alleBex.Core.Revit.UI.ConfigurationFormAction ConfigurationFormAction;
        private XtraGrid.GridControl PackageContentsGridControl;
        private XtraGrid.Views.Grid.GridView PackageContentsGridView;
        private XtraGrid.Columns.GridColumn PackageNameGridColumn;
        private XtraGrid.Columns.GridColumn SpoolNameGridColumn;
        private XtraGrid.Columns.GridColumn ElementLevelGridColumn;
        private XtraGrid.Columns.GridColumn ElementStatusGridColumn;
        private XtraGrid.Columns.GridColumn FamilyNameGridColumn;
        private XtraGrid.Columns.GridColumn FamilyTypeGridColumn;
        private XtraGrid.Columns.GridColumn LengthGridColumn;
        private XtraGrid.Columns.GridColumn PackageStatusGridColumn;
        private XtraGrid.Columns.GridColumn PackageLevelGridColumn;
        private XtraGrid.Columns.GridColumn PackageTitleBlockGridColumn;
        private XtraGrid.Columns.GridColumn SizeGridColumn;
        private XtraGrid.Columns.GridColumn CategoryGridColumn;
        private XtraGrid.Columns.GridColumn PackageTitleBlockTypeGridColumn;
        #endregion Designer fields

        #region Properties
        /// <summary>
        /// Each row is a package paired with one element's data, so a package repeats on every row
        /// it contributes; a package with no elements contributes no rows.
        /// </summary>
        private BindingList<(PreFabPackage Package, PackageContentsData Data)> PackageData { get; } =
            new BindingList<(PreFabPackage Package, PackageContentsData Data)>();
        #endregion Properties

        #region Constructors
        public PackageContentsDialog(IEnumerable<PreFabPackage> spoolPackages)
        {
            InitializeComponent();
            
            // GetViewSheet runs once per package and its result is discarded. Elements and nested
            // elements are concatenated, so a package with 3 elements and 2 nested elements yields
            // 5 rows.
            var packageToTabCCE =
                from p in spoolPackages
                let _ = p.GetViewSheet(ViewSheetSequenceHolder.ViewSheets)
                from e in p.GetElements().Concat(p.GetNestedElements())
                select ( p, data : new PackageContentsData(e) );
            
            // The query is deferred, so the Revit reads, including each PackageContentsData
            // constructor, happen while AddRange enumerates it here.
            PackageData.AddRange(packageToTabCCE);
        }
        #endregion Constructors

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PackageContentsDialog));
            ConfigurationFormAction = new alleBex.Core.Revit.UI.ConfigurationFormAction();
            PackageContentsGridControl = new XtraGrid.GridControl();
            PackageContentsGridView = new XtraGrid.Views.Grid.GridView();
            PackageNameGridColumn = new XtraGrid.Columns.GridColumn();
            PackageStatusGridColumn = new XtraGrid.Columns.GridColumn();
            PackageLevelGridColumn = new XtraGrid.Columns.GridColumn();
            PackageTitleBlockGridColumn = new XtraGrid.Columns.GridColumn();
            CategoryGridColumn = new XtraGrid.Columns.GridColumn();
            SpoolNameGridColumn = new XtraGrid.Columns.GridColumn();
            ElementLevelGridColumn = new XtraGrid.Columns.GridColumn();
            ElementStatusGridColumn = new XtraGrid.Columns.GridColumn();
            FamilyNameGridColumn = new XtraGrid.Columns.GridColumn();
            FamilyTypeGridColumn = new XtraGrid.Columns.GridColumn();
            SizeGridColumn = new XtraGrid.Columns.GridColumn();
            LengthGridColumn = new XtraGrid.Columns.GridColumn();
            PackageTitleBlockTypeGridColumn = new XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)PackageContentsGridControl).BeginInit();
            ((ISupportInitialize)PackageContentsGridView).BeginInit();
            SuspendLayout();
            // 
            // ConfigurationFormAction
            // 
            resources.ApplyResources(ConfigurationFormAction, "ConfigurationFormAction");
            ConfigurationFormAction.Name = "ConfigurationFormAction";
            // 
            // PackageContentsGridControl
            // 
            resources.ApplyResources(PackageContentsGridControl, "PackageContentsGridControl");
            PackageContentsGridControl.MainView = PackageContentsGridView;
            PackageContentsGridControl.Name = "PackageContentsGridControl";
            PackageContentsGridControl.ViewCollection.AddRange(new XtraGrid.Views.Base.BaseView[] {
                PackageContentsGridView});
            // 
            // PackageContentsGridView
            // 
            PackageContentsGridView.Columns.AddRange(new XtraGrid.Columns.GridColumn[] {
                PackageNameGridColumn,
                PackageStatusGridColumn,
                PackageLevelGridColumn,
                PackageTitleBlockGridColumn,
                PackageTitleBlockTypeGridColumn,
                CategoryGridColumn,
                SpoolNameGridColumn,
                ElementLevelGridColumn,
                ElementStatusGridColumn,
                FamilyNameGridColumn,
                FamilyTypeGridColumn,
                SizeGridColumn,
                LengthGridColumn});
            PackageContentsGridView.GridControl = PackageContentsGridControl;
            PackageContentsGridView.Name = "PackageContentsGridView";
            // 
            // PackageNameGridColumn
            // 
            resources.ApplyResources(PackageNameGridColumn, "PackageNameGridColumn");
            PackageNameGridColumn.Name = "PackageNameGridColumn";
            // 
            // PackageStatusGridColumn
            // 
            resources.ApplyResources(PackageStatusGridColumn, "PackageStatusGridColumn");
            PackageStatusGridColumn.Name = "PackageStatusGridColumn";
            // 
            // PackageLevelGridColumn
            // 
            resources.ApplyResources(PackageLevelGridColumn, "PackageLevelGridColumn");
            PackageLevelGridColumn.Name = "PackageLevelGridColumn";
            // 
            // PackageTitleBlockGridColumn
            // 
            resources.ApplyResources(PackageTitleBlockGridColumn, "PackageTitleBlockGridColumn");
            PackageTitleBlockGridColumn.Name = "PackageTitleBlockGridColumn";
            // 
            // CategoryGridColumn
            // 
            resources.ApplyResources(CategoryGridColumn, "CategoryGridColumn");
            CategoryGridColumn.Name = "CategoryGridColumn";
            // 
            // SpoolNameGridColumn
            // 
            resources.ApplyResources(SpoolNameGridColumn, "SpoolNameGridColumn");
            SpoolNameGridColumn.Name = "SpoolNameGridColumn";
            // 
            // ElementLevelGridColumn
            // 
            resources.ApplyResources(ElementLevelGridColumn, "ElementLevelGridColumn");
            ElementLevelGridColumn.Name = "ElementLevelGridColumn";
            // 
            // ElementStatusGridColumn
            // 
            resources.ApplyResources(ElementStatusGridColumn, "ElementStatusGridColumn");
            ElementStatusGridColumn.Name = "ElementStatusGridColumn";
            // 
            // FamilyNameGridColumn
            // 
            resources.ApplyResources(FamilyNameGridColumn, "FamilyNameGridColumn");
            FamilyNameGridColumn.Name = "FamilyNameGridColumn";
            // 
            // FamilyTypeGridColumn
            // 
            resources.ApplyResources(FamilyTypeGridColumn, "FamilyTypeGridColumn");
            FamilyTypeGridColumn.Name = "FamilyTypeGridColumn";
            // 
            // SizeGridColumn
            // 
            resources.ApplyResources(SizeGridColumn, "SizeGridColumn");
            SizeGridColumn.Name = "SizeGridColumn";
            // 
            // LengthGridColumn
            // 
            resources.ApplyResources(LengthGridColumn, "LengthGridColumn");
            LengthGridColumn.Name = "LengthGridColumn";
            // 
            // PackageTitleBlockTypeGridColumn
            // 
            resources.ApplyResources(PackageTitleBlockTypeGridColumn, "PackageTitleBlockTypeGridColumn");
            PackageTitleBlockTypeGridColumn.Name = "PackageTitleBlockTypeGridColumn";
            // 
            // PackageContentsDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(PackageContentsGridControl);
            Controls.Add(ConfigurationFormAction);
            Name = "PackageContentsDialog";
            Load += OnLoad;
            ((ISupportInitialize)PackageContentsGridControl).EndInit();
            ((ISupportInitialize)PackageContentsGridView).EndInit();
            ResumeLayout(false);
        }
        #endregion Designer
        
        #region Eventhandlers
        private void OnLoad(object sender, EventArgs e)
        {
            // The rows already exist from the constructor; binding in Load attaches them once the
            // designer controls are built.
            PackageContentsGridControl.DataSource = PackageData;
        
            PackageContentsGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            PackageContentsGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            // Each designer column is tied to a tuple member by an accessor; only Size and Length
            // also get a unit type for formatting.
            PackageContentsGridView.CreateColumnBuilder<(PreFabPackage Package, PackageContentsData Data)>()
                .AddColumn(PackageNameGridColumn, b => b.Package.Name)
                .AddColumn(PackageStatusGridColumn, b => b.Package.Status)
                .AddColumn(PackageLevelGridColumn, b => b.Package.Level)
                .AddColumn(PackageTitleBlockGridColumn, b => b.Package.TitleBlock)
                .AddColumn(PackageTitleBlockTypeGridColumn, b => b.Package.TitleBlockType)
                .AddColumn(CategoryGridColumn, b => b.Data.CategoryName)
                .AddColumn(SpoolNameGridColumn, b => b.Data.SpoolName)
                .AddColumn(ElementLevelGridColumn, b => b.Data.Level)
                .AddColumn(ElementStatusGridColumn, b => b.Data.Status)
                .AddColumn(FamilyNameGridColumn, b => b.Data.FamilyName)
                .AddColumn(FamilyTypeGridColumn, b => b.Data.FamilyType)
                .AddColumn(SizeGridColumn, b => b.Data.Size, unitType : UnitTypeMap.Default)
                .AddColumn(LengthGridColumn, b => b.Data.Length, unitType : UnitTypeMap.Default)
                .Build()
                .Apply();
            // This handler is attached after the columns are applied and acts only on the length
            // column.
            PackageContentsGridView.CustomColumnDisplayText += PackageContentsGridView_CustomColumnDisplayText;
        }
        
        private void PackageContentsGridView_CustomColumnDisplayText(object sender, XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == LengthGridColumn)
            {
                var value = e.Value;
                
                // Exact comparison with the -1 marker: a length of exactly -1 shows as empty, and
                // every other value keeps its normal text.
                if (value is double d && d == PackageContentsData.NotValid)
                {
                    e.DisplayText = String.Empty;
                }
            }
        }
        #endregion Eventhandlers

        #region Nested types
        /// <summary>
        /// Holds values read from one Revit element once, so the grid shows that snapshot and does
        /// not read the element again.
        /// </summary>
        internal sealed class PackageContentsData
        {
            #region Auto-properties
            public string CategoryName { get;}
            public string FamilyName { get; }
            public string FamilyType { get; }
            public double Length { get; }
            public string Level { get; }
            public string Size { get; }
            public string SpoolName { get; }
            public string Status { get; }
            #endregion Auto-properties
            
            #region Fields
            /// <summary>
            /// Marks a length that was never measured; assembly rows keep it.
            /// </summary>
            internal const double NotValid = -1;
            #endregion Fields
            
            #region Constructors
            public PackageContentsData(Element element)
            {
                // Defaults first, so fields the assembly branch skips hold empty strings instead
                // of null; CategoryName and Level are set in both branches.
                FamilyName = string.Empty;
                FamilyType = string.Empty;
                Length = NotValid;
                Size = string.Empty;
                SpoolName = string.Empty;
                Status = string.Empty;

                // Assembly instances get a fixed category text and take their own name as the
                // spool name; family, type, size and length stay at the defaults.
                if (element is AssemblyInstance a)
                {
                    CategoryName = "Assembly Instance";
                    // MessageIcons.Value stands in when the assembly has no level.
                    Level = a.GetLevel()?.Name ?? MessageIcons.Value;
                    SpoolName = a.Name;
                }
                else 
                {
                    CategoryName = element.GetCategory().GetCategoryName();
                    FamilyName = element.GetFamilyName();
                    // Fabrication parts join product name and size description with no separator,
                    // so "Elbow" and "2in" give "Elbow2in"; other elements use their first family
                    // type name.
                    FamilyType = element is FabricationPart part 
                        ? string.Concat(part.ProductName, part.ProductSizeDescription) 
                        : element.FirstFamilyTypeName();
                    // The length is measured against the view held in ViewCache.View.
                    Length = element.GetDimensionValue(ViewCache.View);
                    Level = element.GetLevel()?.Name ?? MessageIcons.Value;
                    // The built-in calculated size is tried first; the shared parameter is read
                    // only when that returns null.
                    Size = element.GetParameterValue<string>(BuiltInParameter.RBS_CALCULATED_SIZE) 
                           ?? element.GetParameterValue<string>(SharedParameter.CalculatedSize);
                }
                
                // Status applies to both branches and stays empty when the element lacks the
                // parameter.
                if (element.TryGetParameter(SharedParameter.WPFStatus, out var statusParameter))
                {
                    Status = statusParameter.AsString();
                }
            }
            #endregion Constructors
        }
        #endregion Nested types
    } 
}
