using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Tile;
using System.Drawing;
namespace alleBex.Core.Revit.FamilyBrowser
{
    internal sealed partial class FamilyBrowserControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FamilyBrowserControl));
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition1 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition2 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableColumnDefinition tableColumnDefinition3 = new DevExpress.XtraEditors.TableLayout.TableColumnDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition1 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition2 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableRowDefinition tableRowDefinition3 = new DevExpress.XtraEditors.TableLayout.TableRowDefinition();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan1 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraEditors.TableLayout.TableSpan tableSpan2 = new DevExpress.XtraEditors.TableLayout.TableSpan();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement1 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement2 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement3 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement tileViewItemElement4 = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            this.ImageColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.SubCategoryColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.DescriptionColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.FavoriteImageColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.ToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            LogoGraphic = new DevExpress.XtraEditors.PictureEdit();
            ViewTabPane = new DevExpress.XtraBars.Navigation.TabPane();
            ViewTabPaneCardPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            ResetGroupingHyperlinkLabelControl = new DevExpress.XtraEditors.HyperlinkLabelControl();
            SubCategoryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            CategoryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            LibraryGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            LibraryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            LibraryLabelControl = new DevExpress.XtraEditors.LabelControl();
            ManufacturerGroupCheckButton = new DevExpress.XtraEditors.CheckButton();
            ContentGroupControl = new DevExpress.XtraEditors.GroupControl();
            ContentTileGridControl = new DevExpress.XtraGrid.GridControl();
            ContentTileView = new DevExpress.XtraGrid.Views.Tile.TileView();
            this.LibraryNameColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.FamilyColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.ManufacturerColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.ModelColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.CategoryColumn = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.Custom1Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.Custom2Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.Custom3Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.Custom4Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            this.Custom5Column = new DevExpress.XtraGrid.Columns.TileViewColumn();
            ManufacturerCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            ManufacturerLabelControl = new DevExpress.XtraEditors.LabelControl();
            SubCategoryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            SubCategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            CategoryCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            CategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            ViewTabPaneGridPage = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            ContentGridViewControl = new DevExpress.XtraGrid.GridControl();
            ContentGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GridViewFavoriteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            FavoriteCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GridViewCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewDescColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewSubCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewManufacturerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewFamilyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewHardwareFinishColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewHardwareTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewLibraryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewModelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewHardwareSizeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewHotKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewCustom1Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewCustom2Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewCustom3Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewCustom4Column = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GridViewCustom5Column = new DevExpress.XtraGrid.Columns.GridColumn();
            RecentCheckButton = new DevExpress.XtraEditors.CheckButton();
            FavoritesCheckButton = new DevExpress.XtraEditors.CheckButton();
            AllCheckButton = new DevExpress.XtraEditors.CheckButton();
            LoadFavoritesButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)ViewTabPane).BeginInit();
            ViewTabPane.SuspendLayout();
            ViewTabPaneCardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)LibraryCheckedComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ContentGroupControl).BeginInit();
            ContentGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ContentTileGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ContentTileView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ManufacturerCheckedComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)SubCategoryCheckedComboBoxEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)CategoryCheckedComboBoxEdit.Properties).BeginInit();
            ViewTabPaneGridPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ContentGridViewControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ContentGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)FavoriteCheckEdit).BeginInit();
            this.SuspendLayout();
            // 
            // ImageColumn
            // 
            this.ImageColumn.MinWidth = StateCodes.GetConstant(12912);
            this.ImageColumn.Name = "ImageColumn";
            resources.ApplyResources(this.ImageColumn, "ImageColumn");
            // 
            // SubCategoryColumn
            // 
            this.SubCategoryColumn.MinWidth = StateCodes.GetConstant(12916);
            this.SubCategoryColumn.Name = "SubCategoryColumn";
            resources.ApplyResources(this.SubCategoryColumn, "SubCategoryColumn");
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.MinWidth = StateCodes.GetConstant(12920);
            this.DescriptionColumn.Name = "DescriptionColumn";
            resources.ApplyResources(this.DescriptionColumn, "DescriptionColumn");
            // 
            // FavoriteImageColumn
            // 
            this.FavoriteImageColumn.MinWidth = StateCodes.GetConstant(12924);
            this.FavoriteImageColumn.Name = "FavoriteImageColumn";
            resources.ApplyResources(this.FavoriteImageColumn, "FavoriteImageColumn");
            // 
            // LogoGraphic
            // 
            resources.ApplyResources(this.LogoGraphic, "LogoGraphic");
            this.LogoGraphic.Name = "LogoGraphic";
            // 
            // ViewTabPane
            // 
            resources.ApplyResources(this.ViewTabPane, "ViewTabPane");
            this.ViewTabPane.Controls.Add(ViewTabPaneCardPage);
            this.ViewTabPane.Controls.Add(ViewTabPaneGridPage);
            this.ViewTabPane.Name = "ViewTabPane";
            this.ViewTabPane.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            ViewTabPaneCardPage,
            ViewTabPaneGridPage});
            this.ViewTabPane.RegularSize = new System.Drawing.Size(StateCodes.GetConstant(12940), StateCodes.GetConstant(12944));
            this.ViewTabPane.SelectedPage = ViewTabPaneGridPage;
            // 
            // ViewTabPaneCardPage
            // 
            resources.ApplyResources(ViewTabPaneCardPage, "ViewTabPaneCardPage");
            ViewTabPaneCardPage.Controls.Add(ResetGroupingHyperlinkLabelControl);
            ViewTabPaneCardPage.Controls.Add(SubCategoryGroupCheckButton);
            ViewTabPaneCardPage.Controls.Add(CategoryGroupCheckButton);
            ViewTabPaneCardPage.Controls.Add(LibraryGroupCheckButton);
            ViewTabPaneCardPage.Controls.Add(LibraryCheckedComboBoxEdit);
            ViewTabPaneCardPage.Controls.Add(LibraryLabelControl);
            ViewTabPaneCardPage.Controls.Add(ManufacturerGroupCheckButton);
            ViewTabPaneCardPage.Controls.Add(ContentGroupControl);
            ViewTabPaneCardPage.Controls.Add(ManufacturerCheckedComboBoxEdit);
            ViewTabPaneCardPage.Controls.Add(ManufacturerLabelControl);
            ViewTabPaneCardPage.Controls.Add(SubCategoryCheckedComboBoxEdit);
            ViewTabPaneCardPage.Controls.Add(SubCategoryLabelControl);
            ViewTabPaneCardPage.Controls.Add(CategoryCheckedComboBoxEdit);
            ViewTabPaneCardPage.Controls.Add(CategoryLabelControl);
            ViewTabPaneCardPage.Name = "ViewTabPaneCardPage";
            // 
            // ResetGroupingHyperlinkLabelControl
            // 
            resources.ApplyResources(ResetGroupingHyperlinkLabelControl, "ResetGroupingHyperlinkLabelControl");
            ResetGroupingHyperlinkLabelControl.Appearance.Options.UseTextOptions = true;
            ResetGroupingHyperlinkLabelControl.Appearance.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)StateCodes.GetConstant(12952);
            ResetGroupingHyperlinkLabelControl.Name = "ResetGroupingHyperlinkLabelControl";
            ResetGroupingHyperlinkLabelControl.Click += new System.EventHandler(this.resetGroupingHyperlinkLabelControl_Click);
            // 
            // SubCategoryGroupCheckButton
            // 
            resources.ApplyResources(SubCategoryGroupCheckButton, "SubCategoryGroupCheckButton");
            SubCategoryGroupCheckButton.Name = "SubCategoryGroupCheckButton";
            // 
            // CategoryGroupCheckButton
            // 
            resources.ApplyResources(CategoryGroupCheckButton, "CategoryGroupCheckButton");
            CategoryGroupCheckButton.Name = "CategoryGroupCheckButton";
            // 
            // LibraryGroupCheckButton
            // 
            resources.ApplyResources(LibraryGroupCheckButton, "LibraryGroupCheckButton");
            LibraryGroupCheckButton.Name = "LibraryGroupCheckButton";
            // 
            // LibraryCheckedComboBoxEdit
            // 
            resources.ApplyResources(LibraryCheckedComboBoxEdit, "LibraryCheckedComboBoxEdit");
            LibraryCheckedComboBoxEdit.Name = "LibraryCheckedComboBoxEdit";
            LibraryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("LibraryCheckedComboBoxEdit.Properties.Buttons"))});
            // 
            // LibraryLabelControl
            // 
            resources.ApplyResources(LibraryLabelControl, "LibraryLabelControl");
            LibraryLabelControl.Name = "LibraryLabelControl";
            // 
            // ManufacturerGroupCheckButton
            // 
            resources.ApplyResources(ManufacturerGroupCheckButton, "ManufacturerGroupCheckButton");
            ManufacturerGroupCheckButton.Name = "ManufacturerGroupCheckButton";
            // 
            // ContentGroupControl
            // 
            resources.ApplyResources(ContentGroupControl, "ContentGroupControl");
            ContentGroupControl.Controls.Add(ContentTileGridControl);
            ContentGroupControl.Name = "ContentGroupControl";
            // 
            // ContentTileGridControl
            // 
            resources.ApplyResources(ContentTileGridControl, "ContentTileGridControl");
            ContentTileGridControl.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("ContentTileGridControl.EmbeddedNavigator.Margin");
            ContentTileGridControl.MainView = ContentTileView;
            ContentTileGridControl.Name = "ContentTileGridControl";
            ContentTileGridControl.ToolTipController = this.ToolTipController;
            ContentTileGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            ContentTileView});
            // 
            // ContentTileView
            // 
            ContentTileView.Appearance.ItemSelected.BackColor = System.Drawing.Color.FromArgb(StateCodes.GetConstant(12972), StateCodes.GetConstant(12976), StateCodes.GetConstant(12980));
            ContentTileView.Appearance.ItemSelected.Options.UseBackColor = true;
            ContentTileView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.LibraryNameColumn,
            this.ImageColumn,
            this.FamilyColumn,
            this.DescriptionColumn,
            this.ManufacturerColumn,
            this.ModelColumn,
            this.CategoryColumn,
            this.SubCategoryColumn,
            this.Custom1Column,
            this.Custom2Column,
            this.Custom3Column,
            this.Custom4Column,
            this.Custom5Column,
            this.FavoriteImageColumn});
            ContentTileView.DetailHeight = StateCodes.GetConstant(13048);
            ContentTileView.GridControl = ContentTileGridControl;
            ContentTileView.Name = "ContentTileView";
            ContentTileView.OptionsBehavior.AllowSmoothScrolling = StateCodes.GetConstant(13052) != 0;
            ContentTileView.OptionsTiles.HighlightFocusedTileOnGridLoad = StateCodes.GetConstant(13056) != 0;
            ContentTileView.OptionsTiles.IndentBetweenGroups = StateCodes.GetConstant(13060);
            ContentTileView.OptionsTiles.IndentBetweenItems = StateCodes.GetConstant(13064);
            ContentTileView.OptionsTiles.ItemPadding = new System.Windows.Forms.Padding(StateCodes.GetConstant(13068));
            ContentTileView.OptionsTiles.ItemSize = new System.Drawing.Size(StateCodes.GetConstant(13072), StateCodes.GetConstant(13076));
            ContentTileView.OptionsTiles.Padding = new System.Windows.Forms.Padding(StateCodes.GetConstant(13080));
            ContentTileView.OptionsTiles.RowCount = StateCodes.GetConstant(13084);
            tableColumnDefinition1.Length.Type = (DevExpress.XtraEditors.TableLayout.TableDefinitionLengthType)StateCodes.GetConstant(13088);
            tableColumnDefinition1.Length.Value = StateCodes.GetDouble(13092);
            tableColumnDefinition2.Length.Value = StateCodes.GetDouble(13100);
            tableColumnDefinition3.Length.Value = StateCodes.GetDouble(13108);
            ContentTileView.TileColumns.Add(tableColumnDefinition1);
            ContentTileView.TileColumns.Add(tableColumnDefinition2);
            ContentTileView.TileColumns.Add(tableColumnDefinition3);
            ContentTileView.TileRows.Add(tableRowDefinition1);
            ContentTileView.TileRows.Add(tableRowDefinition2);
            ContentTileView.TileRows.Add(tableRowDefinition3);
            tableSpan1.RowSpan = StateCodes.GetConstant(13116);
            tableSpan2.ColumnIndex = StateCodes.GetConstant(13120);
            tableSpan2.ColumnSpan = StateCodes.GetConstant(13124);
            tableSpan2.RowIndex = StateCodes.GetConstant(13128);
            tableSpan2.RowSpan = StateCodes.GetConstant(13132);
            ContentTileView.TileSpans.Add(tableSpan1);
            ContentTileView.TileSpans.Add(tableSpan2);
            tileViewItemElement1.Column = this.ImageColumn;
            tileViewItemElement1.ImageOptions.ImageAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13136);
            tileViewItemElement1.ImageOptions.ImageScaleMode = (DevExpress.XtraEditors.TileItemImageScaleMode)StateCodes.GetConstant(13140);
            tileViewItemElement1.RowIndex = StateCodes.GetConstant(13144);
            resources.ApplyResources(tileViewItemElement1, "tileViewItemElement1");
            tileViewItemElement1.TextAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13148);
            tileViewItemElement2.Appearance.Normal.Font = (System.Drawing.Font)resources.GetObject("resource.Font");
            tileViewItemElement2.Appearance.Normal.Options.UseFont = true;
            tileViewItemElement2.Column = this.SubCategoryColumn;
            tileViewItemElement2.ColumnIndex = StateCodes.GetConstant(13156);
            tileViewItemElement2.ImageOptions.ImageAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13160);
            tileViewItemElement2.ImageOptions.ImageScaleMode = (DevExpress.XtraEditors.TileItemImageScaleMode)StateCodes.GetConstant(13164);
            resources.ApplyResources(tileViewItemElement2, "tileViewItemElement2");
            tileViewItemElement2.TextAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13168);
            tileViewItemElement3.Appearance.Normal.Options.UseTextOptions = true;
            tileViewItemElement3.Appearance.Normal.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)StateCodes.GetConstant(13176);
            tileViewItemElement3.Column = this.DescriptionColumn;
            tileViewItemElement3.ColumnIndex = StateCodes.GetConstant(13180);
            tileViewItemElement3.ImageOptions.ImageAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13184);
            tileViewItemElement3.ImageOptions.ImageScaleMode = (DevExpress.XtraEditors.TileItemImageScaleMode)StateCodes.GetConstant(13188);
            tileViewItemElement3.RowIndex = StateCodes.GetConstant(13192);
            resources.ApplyResources(tileViewItemElement3, "tileViewItemElement3");
            tileViewItemElement3.TextAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13196);
            tileViewItemElement4.Appearance.Hovered.BackColor = System.Drawing.Color.Transparent;
            tileViewItemElement4.Appearance.Hovered.Options.UseBackColor = true;
            tileViewItemElement4.Appearance.Selected.BackColor = System.Drawing.Color.White;
            tileViewItemElement4.Appearance.Selected.Options.UseBackColor = true;
            tileViewItemElement4.Column = this.FavoriteImageColumn;
            tileViewItemElement4.ColumnIndex = StateCodes.GetConstant(13208);
            tileViewItemElement4.ImageOptions.ImageAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13212);
            tileViewItemElement4.ImageOptions.ImageScaleMode = (DevExpress.XtraEditors.TileItemImageScaleMode)StateCodes.GetConstant(13216);
            tileViewItemElement4.Name = ResourceStrings.GetString(76748);
            resources.ApplyResources(tileViewItemElement4, "tileViewItemElement4");
            tileViewItemElement4.TextAlignment = (DevExpress.XtraEditors.TileItemContentAlignment)StateCodes.GetConstant(13220);
            ContentTileView.TileTemplate.Add(tileViewItemElement1);
            ContentTileView.TileTemplate.Add(tileViewItemElement2);
            ContentTileView.TileTemplate.Add(tileViewItemElement3);
            ContentTileView.TileTemplate.Add(tileViewItemElement4);
            // 
            // LibraryNameColumn
            // 
            this.LibraryNameColumn.MinWidth = StateCodes.GetConstant(13224);
            this.LibraryNameColumn.Name = "LibraryNameColumn";
            resources.ApplyResources(this.LibraryNameColumn, "LibraryNameColumn");
            // 
            // FamilyColumn
            // 
            this.FamilyColumn.MinWidth = StateCodes.GetConstant(13228);
            this.FamilyColumn.Name = "FamilyColumn";
            resources.ApplyResources(this.FamilyColumn, "FamilyColumn");
            // 
            // ManufacturerColumn
            // 
            this.ManufacturerColumn.MinWidth = StateCodes.GetConstant(13232);
            this.ManufacturerColumn.Name = "ManufacturerColumn";
            resources.ApplyResources(this.ManufacturerColumn, "ManufacturerColumn");
            // 
            // ModelColumn
            // 
            this.ModelColumn.MinWidth = StateCodes.GetConstant(13236);
            this.ModelColumn.Name = "ModelColumn";
            resources.ApplyResources(this.ModelColumn, "ModelColumn");
            // 
            // CategoryColumn
            // 
            this.CategoryColumn.MinWidth = StateCodes.GetConstant(13240);
            this.CategoryColumn.Name = "CategoryColumn";
            resources.ApplyResources(this.CategoryColumn, "CategoryColumn");
            // 
            // Custom1Column
            // 
            resources.ApplyResources(this.Custom1Column, "Custom1Column");
            this.Custom1Column.MinWidth = StateCodes.GetConstant(13244);
            this.Custom1Column.Name = "Custom1Column";
            // 
            // Custom2Column
            // 
            resources.ApplyResources(this.Custom2Column, "Custom2Column");
            this.Custom2Column.MinWidth = StateCodes.GetConstant(13248);
            this.Custom2Column.Name = "Custom2Column";
            // 
            // Custom3Column
            // 
            resources.ApplyResources(this.Custom3Column, "Custom3Column");
            this.Custom3Column.MinWidth = StateCodes.GetConstant(13252);
            this.Custom3Column.Name = "Custom3Column";
            // 
            // Custom4Column
            // 
            resources.ApplyResources(this.Custom4Column, "Custom4Column");
            this.Custom4Column.MinWidth = StateCodes.GetConstant(13256);
            this.Custom4Column.Name = "Custom4Column";
            // 
            // Custom5Column
            // 
            resources.ApplyResources(this.Custom5Column, "Custom5Column");
            this.Custom5Column.MinWidth = StateCodes.GetConstant(13260);
            this.Custom5Column.Name = "Custom5Column";
            // 
            // ManufacturerCheckedComboBoxEdit
            // 
            resources.ApplyResources(ManufacturerCheckedComboBoxEdit, "ManufacturerCheckedComboBoxEdit");
            ManufacturerCheckedComboBoxEdit.Name = "ManufacturerCheckedComboBoxEdit";
            ManufacturerCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("ManufacturerCheckedComboBoxEdit.Properties.Buttons"))});
            // 
            // ManufacturerLabelControl
            // 
            resources.ApplyResources(ManufacturerLabelControl, "ManufacturerLabelControl");
            ManufacturerLabelControl.Name = "ManufacturerLabelControl";
            // 
            // SubCategoryCheckedComboBoxEdit
            // 
            resources.ApplyResources(SubCategoryCheckedComboBoxEdit, "SubCategoryCheckedComboBoxEdit");
            SubCategoryCheckedComboBoxEdit.Name = "SubCategoryCheckedComboBoxEdit";
            SubCategoryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("SubCategoryCheckedComboBoxEdit.Properties.Buttons"))});
            // 
            // SubCategoryLabelControl
            // 
            resources.ApplyResources(SubCategoryLabelControl, "SubCategoryLabelControl");
            SubCategoryLabelControl.Name = "SubCategoryLabelControl";
            // 
            // CategoryCheckedComboBoxEdit
            // 
            resources.ApplyResources(CategoryCheckedComboBoxEdit, "CategoryCheckedComboBoxEdit");
            CategoryCheckedComboBoxEdit.Name = "CategoryCheckedComboBoxEdit";
            CategoryCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("CategoryCheckedComboBoxEdit.Properties.Buttons"))});
            // 
            // CategoryLabelControl
            // 
            resources.ApplyResources(CategoryLabelControl, "CategoryLabelControl");
            CategoryLabelControl.Name = "CategoryLabelControl";
            // 
            // ViewTabPaneGridPage
            // 
            resources.ApplyResources(ViewTabPaneGridPage, "ViewTabPaneGridPage");
            ViewTabPaneGridPage.Controls.Add(ContentGridViewControl);
            ViewTabPaneGridPage.Name = "ViewTabPaneGridPage";
            // 
            // ContentGridViewControl
            // 
            resources.ApplyResources(ContentGridViewControl, "ContentGridViewControl");
            ContentGridViewControl.EmbeddedNavigator.Margin = (System.Windows.Forms.Padding)resources.GetObject("ContentGridViewControl.EmbeddedNavigator.Margin");
            ContentGridViewControl.MainView = ContentGridView;
            ContentGridViewControl.Name = "ContentGridViewControl";
            ContentGridViewControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            FavoriteCheckEdit});
            ContentGridViewControl.ToolTipController = this.ToolTipController;
            ContentGridViewControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            ContentGridView});
            // 
            // ContentGridView
            // 
            ContentGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GridViewFavoriteColumn,
            this.GridViewCategoryColumn,
            this.GridViewDescColumn,
            this.GridViewSubCategoryColumn,
            this.GridViewManufacturerColumn,
            this.GridViewFamilyColumn,
            this.GridViewHardwareFinishColumn,
            this.GridViewHardwareTypeColumn,
            this.GridViewLibraryColumn,
            this.GridViewModelColumn,
            this.GridViewPathColumn,
            this.GridViewHardwareSizeColumn,
            this.GridViewHotKeyColumn,
            this.GridViewCustom1Column,
            this.GridViewCustom2Column,
            this.GridViewCustom3Column,
            this.GridViewCustom4Column,
            this.GridViewCustom5Column});
            ContentGridView.DetailHeight = StateCodes.GetConstant(13380);
            ContentGridView.GridControl = ContentGridViewControl;
            ContentGridView.Name = "ContentGridView";
            ContentGridView.OptionsBehavior.AllowAddRows = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13384);
            ContentGridView.OptionsBehavior.AllowDeleteRows = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13388);
            // 
            // GridViewFavoriteColumn
            // 
            resources.ApplyResources(this.GridViewFavoriteColumn, "GridViewFavoriteColumn");
            this.GridViewFavoriteColumn.ColumnEdit = FavoriteCheckEdit;
            this.GridViewFavoriteColumn.MinWidth = StateCodes.GetConstant(13392);
            this.GridViewFavoriteColumn.Name = "GridViewFavoriteColumn";
            // 
            // FavoriteCheckEdit
            // 
            resources.ApplyResources(FavoriteCheckEdit, "FavoriteCheckEdit");
            FavoriteCheckEdit.Name = "FavoriteCheckEdit";
            // 
            // GridViewCategoryColumn
            // 
            resources.ApplyResources(this.GridViewCategoryColumn, "GridViewCategoryColumn");
            this.GridViewCategoryColumn.MinWidth = StateCodes.GetConstant(13396);
            this.GridViewCategoryColumn.Name = "GridViewCategoryColumn";
            // 
            // GridViewDescColumn
            // 
            resources.ApplyResources(this.GridViewDescColumn, "GridViewDescColumn");
            this.GridViewDescColumn.MinWidth = StateCodes.GetConstant(13400);
            this.GridViewDescColumn.Name = "GridViewDescColumn";
            // 
            // GridViewSubCategoryColumn
            // 
            resources.ApplyResources(this.GridViewSubCategoryColumn, "GridViewSubCategoryColumn");
            this.GridViewSubCategoryColumn.MinWidth = StateCodes.GetConstant(13404);
            this.GridViewSubCategoryColumn.Name = "GridViewSubCategoryColumn";
            // 
            // GridViewManufacturerColumn
            // 
            resources.ApplyResources(this.GridViewManufacturerColumn, "GridViewManufacturerColumn");
            this.GridViewManufacturerColumn.MinWidth = StateCodes.GetConstant(13408);
            this.GridViewManufacturerColumn.Name = "GridViewManufacturerColumn";
            this.GridViewManufacturerColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13412);
            // 
            // GridViewFamilyColumn
            // 
            resources.ApplyResources(this.GridViewFamilyColumn, "GridViewFamilyColumn");
            this.GridViewFamilyColumn.MinWidth = StateCodes.GetConstant(13416);
            this.GridViewFamilyColumn.Name = "GridViewFamilyColumn";
            this.GridViewFamilyColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13420);
            // 
            // GridViewHardwareFinishColumn
            // 
            resources.ApplyResources(this.GridViewHardwareFinishColumn, "GridViewHardwareFinishColumn");
            this.GridViewHardwareFinishColumn.MinWidth = StateCodes.GetConstant(13424);
            this.GridViewHardwareFinishColumn.Name = "GridViewHardwareFinishColumn";
            this.GridViewHardwareFinishColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13428);
            // 
            // GridViewHardwareTypeColumn
            // 
            resources.ApplyResources(this.GridViewHardwareTypeColumn, "GridViewHardwareTypeColumn");
            this.GridViewHardwareTypeColumn.MinWidth = StateCodes.GetConstant(13432);
            this.GridViewHardwareTypeColumn.Name = "GridViewHardwareTypeColumn";
            this.GridViewHardwareTypeColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13436);
            // 
            // GridViewLibraryColumn
            // 
            resources.ApplyResources(this.GridViewLibraryColumn, "GridViewLibraryColumn");
            this.GridViewLibraryColumn.MinWidth = StateCodes.GetConstant(13440);
            this.GridViewLibraryColumn.Name = "GridViewLibraryColumn";
            // 
            // GridViewModelColumn
            // 
            resources.ApplyResources(this.GridViewModelColumn, "GridViewModelColumn");
            this.GridViewModelColumn.MinWidth = StateCodes.GetConstant(13444);
            this.GridViewModelColumn.Name = "GridViewModelColumn";
            this.GridViewModelColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13448);
            // 
            // GridViewPathColumn
            // 
            resources.ApplyResources(this.GridViewPathColumn, "GridViewPathColumn");
            this.GridViewPathColumn.MinWidth = StateCodes.GetConstant(13452);
            this.GridViewPathColumn.Name = "GridViewPathColumn";
            this.GridViewPathColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13456);
            // 
            // GridViewHardwareSizeColumn
            // 
            resources.ApplyResources(this.GridViewHardwareSizeColumn, "GridViewHardwareSizeColumn");
            this.GridViewHardwareSizeColumn.MinWidth = StateCodes.GetConstant(13460);
            this.GridViewHardwareSizeColumn.Name = "GridViewHardwareSizeColumn";
            this.GridViewHardwareSizeColumn.OptionsColumn.AllowGroup = (DevExpress.Utils.DefaultBoolean)StateCodes.GetConstant(13464);
            // 
            // GridViewHotKeyColumn
            // 
            resources.ApplyResources(this.GridViewHotKeyColumn, "GridViewHotKeyColumn");
            this.GridViewHotKeyColumn.MinWidth = StateCodes.GetConstant(13468);
            this.GridViewHotKeyColumn.Name = "GridViewHotKeyColumn";
            // 
            // GridViewCustom1Column
            // 
            resources.ApplyResources(this.GridViewCustom1Column, "GridViewCustom1Column");
            this.GridViewCustom1Column.MinWidth = StateCodes.GetConstant(13472);
            this.GridViewCustom1Column.Name = "GridViewCustom1Column";
            // 
            // GridViewCustom2Column
            // 
            resources.ApplyResources(this.GridViewCustom2Column, "GridViewCustom2Column");
            this.GridViewCustom2Column.MinWidth = StateCodes.GetConstant(13476);
            this.GridViewCustom2Column.Name = "GridViewCustom2Column";
            // 
            // GridViewCustom3Column
            // 
            resources.ApplyResources(this.GridViewCustom3Column, "GridViewCustom3Column");
            this.GridViewCustom3Column.MinWidth = StateCodes.GetConstant(13480);
            this.GridViewCustom3Column.Name = "GridViewCustom3Column";
            // 
            // GridViewCustom4Column
            // 
            resources.ApplyResources(this.GridViewCustom4Column, "GridViewCustom4Column");
            this.GridViewCustom4Column.MinWidth = StateCodes.GetConstant(13484);
            this.GridViewCustom4Column.Name = "GridViewCustom4Column";
            // 
            // GridViewCustom5Column
            // 
            resources.ApplyResources(this.GridViewCustom5Column, "GridViewCustom5Column");
            this.GridViewCustom5Column.MinWidth = StateCodes.GetConstant(13488);
            this.GridViewCustom5Column.Name = "GridViewCustom5Column";
            // 
            // RecentCheckButton
            // 
            resources.ApplyResources(RecentCheckButton, "RecentCheckButton");
            RecentCheckButton.GroupIndex = StateCodes.GetConstant(13492);
            RecentCheckButton.Name = "RecentCheckButton";
            RecentCheckButton.TabStop = false;
            // 
            // FavoritesCheckButton
            // 
            resources.ApplyResources(FavoritesCheckButton, "FavoritesCheckButton");
            FavoritesCheckButton.GroupIndex = StateCodes.GetConstant(13500);
            FavoritesCheckButton.Name = "FavoritesCheckButton";
            FavoritesCheckButton.TabStop = false;
            // 
            // AllCheckButton
            // 
            resources.ApplyResources(AllCheckButton, "AllCheckButton");
            AllCheckButton.Checked = true;
            AllCheckButton.GroupIndex = StateCodes.GetConstant(13512);
            AllCheckButton.Name = "AllCheckButton";
            // 
            // LoadFavoritesButton
            // 
            resources.ApplyResources(LoadFavoritesButton, "LoadFavoritesButton");
            LoadFavoritesButton.Name = "LoadFavoritesButton";
            // 
            // FamilyBrowserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)StateCodes.GetConstant(13516);
            this.Controls.Add(LoadFavoritesButton);
            this.Controls.Add(RecentCheckButton);
            this.Controls.Add(FavoritesCheckButton);
            this.Controls.Add(AllCheckButton);
            this.Controls.Add(ViewTabPane);
            this.Controls.Add(LogoGraphic);
            this.Name = "FamilyBrowserControl";
            ((System.ComponentModel.ISupportInitialize)ViewTabPane).EndInit();
            ViewTabPane.ResumeLayout(false);
            ViewTabPaneCardPage.ResumeLayout(false);
            ViewTabPaneCardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)LibraryCheckedComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)ContentGroupControl).EndInit();
            ContentGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ContentTileGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)ContentTileView).EndInit();
            ((System.ComponentModel.ISupportInitialize)ManufacturerCheckedComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)SubCategoryCheckedComboBoxEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)CategoryCheckedComboBoxEdit.Properties).EndInit();
            ViewTabPaneGridPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ContentGridViewControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)ContentGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)FavoriteCheckEdit).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.TileViewColumn ImageColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn SubCategoryColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn DescriptionColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn FavoriteImageColumn;
        private DevExpress.Utils.ToolTipController ToolTipController;
        private DevExpress.XtraEditors.PictureEdit LogoGraphic;
        private DevExpress.XtraBars.Navigation.TabPane ViewTabPane;
        private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneCardPage;
        private DevExpress.XtraEditors.HyperlinkLabelControl ResetGroupingHyperlinkLabelControl;
        private DevExpress.XtraEditors.CheckButton SubCategoryGroupCheckButton;
        private DevExpress.XtraEditors.CheckButton CategoryGroupCheckButton;
        private DevExpress.XtraEditors.CheckButton LibraryGroupCheckButton;
        private DevExpress.XtraEditors.CheckedComboBoxEdit LibraryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl LibraryLabelControl;
        private DevExpress.XtraEditors.CheckButton ManufacturerGroupCheckButton;
        private DevExpress.XtraEditors.GroupControl ContentGroupControl;
        private DevExpress.XtraGrid.GridControl ContentTileGridControl;
        private DevExpress.XtraGrid.Views.Tile.TileView ContentTileView;
        private DevExpress.XtraGrid.Columns.TileViewColumn LibraryNameColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn FamilyColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ManufacturerColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn ModelColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn CategoryColumn;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom1Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom2Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom3Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom4Column;
        private DevExpress.XtraGrid.Columns.TileViewColumn Custom5Column;
        private DevExpress.XtraEditors.CheckedComboBoxEdit ManufacturerCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl ManufacturerLabelControl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit SubCategoryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl SubCategoryLabelControl;
        private DevExpress.XtraEditors.CheckedComboBoxEdit CategoryCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl CategoryLabelControl;
        private DevExpress.XtraBars.Navigation.TabNavigationPage ViewTabPaneGridPage;
        private DevExpress.XtraGrid.GridControl ContentGridViewControl;
        private DevExpress.XtraGrid.Views.Grid.GridView ContentGridView;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewFavoriteColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit FavoriteCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewDescColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewSubCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewManufacturerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewFamilyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareFinishColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewLibraryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewModelColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewPathColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHardwareSizeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewHotKeyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom1Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom2Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom3Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom4Column;
        private DevExpress.XtraGrid.Columns.GridColumn GridViewCustom5Column;
        private DevExpress.XtraEditors.CheckButton RecentCheckButton;
        private DevExpress.XtraEditors.CheckButton FavoritesCheckButton;
        private DevExpress.XtraEditors.CheckButton AllCheckButton;
        private DevExpress.XtraEditors.SimpleButton LoadFavoritesButton;
    }
}
