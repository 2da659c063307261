using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// Specifies a visual component that enables working with statuses.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [DefaultProperty("DataSource")]
    public class StatusComponent : Component, ISupportInitialize
    {
        #region Fields
        private RepositoryItemComboBox comboBox;
        private GridView view;
        private bool colorRows = true;
        private bool colorComboBoxRows = true;
        // Cached graphics resources
        private readonly Brush blackBrush = new SolidBrush(Color.Black);
        private Pen selectedPen;
        private IContainer components;
        private BindingSource bindingSource1;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the StatusComponent class.
        /// </summary>
        public StatusComponent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the StatusComponent class using the specified container.
        /// </summary>
        /// <param name="container">An IContainer that represents the container for the StatusComponent.</param>
        public StatusComponent(IContainer container)
        {
            // Registering with the container lets the form dispose this component along with its
            // other components.
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Exposed DesignerProperties
        /// <summary>
        /// Gets or set the collection of IStatusDefinition items.
        /// </summary>
        /// <value>
		/// What statuses this component knows about.
		/// </value>
		/// <remarks>
		/// Default value is null.
		/// </remarks>
        [Description("The collection of IStatusDefinition items.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [AttributeProvider(typeof(IListSource))]
        [DefaultValue(null)]
        [Category("Data")]
        public object DataSource
        {
            get {
                return bindingSource1.DataSource;
            }

            set {
                bindingSource1.DataSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the RepositoryItemComboBox assigned to the component.
        /// </summary>
        /// <value>
        /// What combobox this component interacts with.
        /// </value>
        /// <remarks>
        /// The Default value is null.
        /// </remarks>
        [Category("Controls")]
        [DefaultValue(null)]
        [Description("The combo box where the user selects a status from the status definitions provided to this component.")]
        public RepositoryItemComboBox StatusComboBox
        {
            get {
                return comboBox;
            }

            set {
                comboBox = value;
            }
        }

        /// <summary>
        /// Gets or sets the GridView that has its rows colored by status.
        /// </summary>
        /// <value>
		/// What view this component interacts with.
		/// </value>
		/// <remarks>
		/// Default value is null.
		/// </remarks>
        [Description("The GridView that has its rows colored by status. Additional GridViews can be added with the AddColoringToView method.")]
        [DefaultValue(null)]
        [Category("Controls")]
        public GridView GridView
        {
            get {
                return view;
            }

            set {
                view = value;
            }
        }

        /// <summary>
        /// Gets the wether the GridView's rows should be colored as well.
        /// </summary>
        /// <value>
		/// Wether the GridView rows are colored or not.
		/// </value>
		/// <remarks>
		/// Default value is true.
		/// </remarks>
        [Description("Should the rows of GridView be colored by their status?")]
        [Category("Appearance")]
        [DefaultValue(true)]
        public bool ColorGridRows
        {
            get {
                return colorRows;
            }

            set {
                colorRows = value;
            }
        }

        /// <summary>
        /// Gets the wether the ComboBoxes that display status should be colored as well.
        /// </summary>
        /// <value>
		/// Wether the ComboBox rows are colored or not.
		/// </value>
		/// <remarks>
		/// Default value is true.
		/// </remarks>
        [Description("Should status names in the StatusComboBox be colored?")]
        [DefaultValue(true)]
        [Category("Appearance")]
        public bool ColorComboBoxRows
        {
            get {
                return colorComboBoxRows;
            }

            set {
                colorComboBoxRows = value;
            }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Scans the bound list on every paint call, and the first definition with a matching name
        /// wins. Names are compared case-sensitively, and an unknown or null name gives
        /// Transparent. Every item in DataSource must implement IStatusItem, or the cast in the
        /// query throws.
        /// </summary>
        private Color ColorFor(string statusName)
        {
            IStatusItem foundStatus = (from IStatusItem statusDef 
                                in bindingSource1
                                where statusDef.StatusName == statusName
                                select statusDef).FirstOrDefault();
            if (foundStatus == null)
                return Color.Transparent;
                
            return foundStatus.StatusColor;
        }
        #endregion

        #region Control event handlers
        /// <ignore />
        internal void AddColoringToView(GridView view)
        {
            // Each call adds another handler bound to the given view. Calling it twice on one view
            // runs the lookup twice per row.
            view.RowStyle += MakeRowStyleEventHandler(view);
        }
        #endregion

        #region IComponent Members
        void ISupportInitialize.BeginInit()
        {
        }	

        /// <summary>
        /// Hooks are attached only here, once designer initialization has set every property.
        /// ColorGridRows and ColorComboBoxRows are read nowhere else, so changing them later has no
        /// effect. In design mode nothing is attached, so the designer surface is never painted by
        /// status.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            // We would like to do our own plugging in to the grid
            if (GridView != null && GridView.GridControl != null && GridView.GridControl.IsDesignMode)
                return;

            if (ColorGridRows)
            {
                // Only the GridView property is hooked here, and further views must go through
                // AddColoringToView.
                if (GridView != null)
                    AddColoringToView(GridView);
            }
            
            // Now set up things for drawing the combo box
            if (ColorComboBoxRows)
            {
                if (StatusComboBox != null)
                {
                    StatusComboBox.DrawItem += ComboBoxDrawItemEventHandler;
                    // The pen is created in the same block that attaches the draw handler, so
                    // SelectedPen is always set whenever that handler can run.
                    Pen pen = new Pen(BlackBrush);
                    pen.Alignment = PenAlignment.Inset;
                    pen.DashStyle = DashStyle.Dot;
                    SelectedPen = pen;
                }
            }
        }
        #endregion

        #region Implementation
        private void ComboBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e)
        {
            // Items are matched to definitions by their display text, so combo box items must
            // render as status names.
            string statusText = e.Item.ToString();
            
            Color itemColor = ColorFor(statusText);
            // An unknown status fills with Transparent, which leaves the existing background
            // visible.
            using (SolidBrush itemBrush = new SolidBrush(itemColor))
                e.Cache.FillRectangle(itemBrush, e.Bounds);
            
            Font font = e.Appearance.Font;
            // ComboBoxEdit means the item is drawn in the edit portion rather than the drop-down
            // list. That portion uses the drop-down font only when its UseFont option is on, and
            // otherwise the editor's font.
            if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                font = StatusComboBox.AppearanceDropDown.Options.UseFont ? 
                               StatusComboBox.AppearanceDropDown.Font : StatusComboBox.Appearance.Font;
                // Draw a highlight border
                GraphicsCache cache = e.Cache;
                // Width and height are reduced by one so that the right and bottom edges of the
                // dotted border stay inside the item bounds.
                cache.DrawRectangle(SelectedPen, new RectangleF(e.Bounds.X, e.Bounds.Y, 
                                             e.Bounds.Width - 1, e.Bounds.Height - 1));
            }
            SizeF textSize = e.Cache.CalcTextSize(statusText, font);
            float textWidth = textSize.Width;
            // Text wider than the bounds less 16 is limited to the bounds less 32. With bounds 100
            // wide, text 90 wide becomes 68.
            if (textWidth > e.Bounds.Width - 16)
                textWidth = e.Bounds.Width - 32;
            // Centers the text vertically: with bounds 20 high and text 14 high, the text starts 3
            // pixels below the top.
            RectangleF bounds = new RectangleF(e.Bounds.X + 1, 
                                               e.Bounds.Y + (e.Bounds.Height - textSize.Height) / 2f, 
                                               textWidth,
                                               textSize.Height);
            // Use the base brush for text
            e.Cache.DrawString(statusText, font, BlackBrush, bounds);
            // Swallow the event so it will not be drawn relative to this handler
            e.Handled = true;
        }
        
        private Brush BlackBrush
        {
            get { return blackBrush; }
        }
        private Pen SelectedPen
        {
            get { return selectedPen; }
            set { selectedPen    = value; }
        }
        
        private RowStyleEventHandler MakeRowStyleEventHandler(GridView view)
        {
            return (object sender, RowStyleEventArgs e) =>
            {
                // Group rows and other non-data handles keep their default style.
                if (!view.IsDataRow(e.RowHandle))
                    return;
                
                // Rows whose object does not implement IStatusHolder keep their default
                // appearance.
                IStatusHolder row = view.GetRow(e.RowHandle) as IStatusHolder;
                if (row == null)
                    return;
                
                e.Appearance.BackColor = ColorFor(row.Status);
            };
        }
        #endregion

        #region  Dispose
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Disposing components also disposes bindingSource1, which was created inside that
			// container.
			if( disposing ) {
				if( components != null ) {
                    components.Dispose();
                }
                if( comboBox != null )
                    comboBox.DrawItem -= ComboBoxDrawItemEventHandler;
                if( selectedPen != null )
                    selectedPen.Dispose();
                blackBrush.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
        }
        #endregion
    }
}
