/*
 * A DevExpress user control that keeps its system type entries in one BindingList, which BindData
 * attaches to the inner grid and GetData returns as that same instance.
 */
#nullable disable
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace alleBex.Core.Revit.SystemFamilies.Forms
{
    [Browsable(true)]
    internal sealed partial class SystemTypeGridControl : XtraUserControl
    {
        /// <summary>
        /// Created once per control and getter-only, so callers fill or clear this list rather than
        /// replace it.
        /// </summary>
        [Browsable( false )]
        public BindingList<SystemTypeDataEntry> DataSource { get; } = new BindingList<SystemTypeDataEntry>();

        public SystemTypeGridControl() => InitializeComponent();
        
        [DefaultValue( true ), Browsable( true ), Category( "Data" )]
        public bool GroupColumnVisible
        {
            // Reads the grid column directly, which exists only after InitializeComponent has run.
            get => GroupColumn.Visible;
            set => GroupColumn.Visible = value;
        }

        [DefaultValue( false ), Browsable( true ), Category( "Data" )]
        public bool ShowConduitSizeAndType { get; set; }

        /// <summary>
        /// Until this runs, the grid has no data source.
        /// </summary>
        public void BindData()
            => GridControl.DataSource = DataSource;

        public BindingList<SystemTypeDataEntry> GetData() => DataSource;
    }
}
