using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// Represents the quick bend dialog.
    /// </summary>
    internal sealed class QuickBendTotalDialog : ValidatableForm
    {
        #region Declarations

        /// <summary>
        /// Any components that implement the disposable interface.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// A set of panel controls for the form action which are used to display the submit/cancel buttons along with the information messaging area.
        /// </summary>
        private ConfigurationFormAction ConfigurationFormAction;

        #endregion
        #region Components

        /// <summary>
        /// Label control for the length.
        /// </summary>
        private LabelControl LengthLabelControl;

        /// <summary>
        /// Label control for the total degree of bends.
        /// </summary>
        private LabelControl TotalDegreeOfBendsLabelControl;

        /// <summary>
        /// A text box for the length.
        /// </summary>
        private TextEdit LengthTextEdit;

        /// <summary>
        /// A text box for the total degree of bends.
        /// </summary>
        private TextEdit TotalDegreeOfBendsTextEdit;

        /// <summary>
        /// A text box for the run id.
        /// </summary>
        private TextEdit RunIdTextEdit;

        /// <summary>
        /// Label control for the run id.
        /// </summary>
        private LabelControl RunIdLabelControl;

        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="QuickBendTotalDialog"/> class.
        /// </summary>
        /// <param name="document">The current revit document.</param>
        /// <param name="length">The length.</param>
        /// <param name="totalDegreesOfBend">The total degrees of bend.</param>
        /// <param name="runId">The run id.</param>
        public QuickBendTotalDialog(Document document, double length, double totalDegreesOfBend, string runId)
            : base()
        {
            //Designer Method
            InitializeComponent();

            //Digit Restrictions
            ControlBindings.SetupEditValueConversion(TextEditAccessor.GetProperties(LengthTextEdit), document, DefaultTolerance.Create());
            // The conversions are set up before the initial values so that those values are shown
            // through them. Length uses a tolerance conversion and the bend total uses an angle
            // conversion.
            ControlBindings.SetupEditValueConversion(TextEditAccessor.GetProperties(TotalDegreeOfBendsTextEdit), document, AngleConversion.Create());

            //Initial Values
            SelfHolder0623.SetEditValue(LengthTextEdit, length);
            // The decimal mask check below reads the raw totalDegreesOfBend argument, not the
            // converted edit value.
            SelfHolder0623.SetEditValue(TotalDegreeOfBendsTextEdit, totalDegreesOfBend);
            // The run id is set as plain text, with no conversion or mask.
            ControlBindingService.SetText(RunIdTextEdit, runId);

            //Force decmial values
            if (totalDegreesOfBend * StateCodes.GetDouble(71496) / StateCodes.GetDouble(71504) > StateCodes.GetDouble(71512))
                EditMaskSetter.SetMask(SharedInstanceHolder56.GetMask(TextEditAccessor.GetProperties(TotalDegreeOfBendsTextEdit)), ConstantHolder88.Create());
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true. On the finalizer path they
            // must not be touched.
            if (disposing)
            {
                // Nothing in this class assigns components, so it can be null here.
                if (this.components != null)
                {
                    DisposeHelper.DisposeObject(this.components);
                }
            }
            // Base disposal runs for both values of disposing, after this form's own components
            // have been released.
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Method to set up layout, instantiate, and designate the controls on the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = ComponentResources.Create(TypeResolver.GetTypeFromHandle(QuickBendTotalDialogTypeRef.GetTypeHandle()));
            this.LengthLabelControl = LabelControlFactory.Create();
            this.TotalDegreeOfBendsLabelControl = LabelControlFactory.Create();
            this.LengthTextEdit = InstanceHolder0729.Create();
            this.TotalDegreeOfBendsTextEdit = InstanceHolder0729.Create();
            this.RunIdTextEdit = InstanceHolder0729.Create();
            this.RunIdLabelControl = LabelControlFactory.Create();
            this.ConfigurationFormAction = ConfigurationActionFactory.Create();

            //Initial Property Settings (for text boxes in this case).
            ControlLayoutRegistrar.BeginInit(TextEditAccessor.GetProperties(this.LengthTextEdit));
            ControlLayoutRegistrar.BeginInit(TextEditAccessor.GetProperties(this.TotalDegreeOfBendsTextEdit));
            ControlLayoutRegistrar.BeginInit(TextEditAccessor.GetProperties(this.RunIdTextEdit));
            FormInitializer.SuspendLayout(this);

            //Resources
            ResourceApplier.Apply(resources, this.LengthLabelControl, MessageCatalog.GetString(169508));
            ControlNamer.SetName(LengthLabelControl, MessageCatalog.GetString(169508));
            ResourceApplier.Apply(resources, this.TotalDegreeOfBendsLabelControl, MessageCatalog.GetString(299978));
            ControlNamer.SetName(TotalDegreeOfBendsLabelControl, MessageCatalog.GetString(299978));
            ResourceApplier.Apply(resources, LengthTextEdit, MessageCatalog.GetString(24996));
            ControlNamer.SetName(LengthTextEdit, MessageCatalog.GetString(24996));
            SingletonHolder125.SetOption(TextEditAccessor.GetProperties(LengthTextEdit), StateCodes.GetConstant(71448) != 0);
            ResourceApplier.Apply(resources, this.TotalDegreeOfBendsTextEdit, MessageCatalog.GetString(300039));
            ControlNamer.SetName(TotalDegreeOfBendsTextEdit, MessageCatalog.GetString(300039));
            SingletonHolder125.SetOption(TextEditAccessor.GetProperties(TotalDegreeOfBendsTextEdit), StateCodes.GetConstant(71452) != 0);
            ResourceApplier.Apply(resources, this.RunIdTextEdit, MessageCatalog.GetString(300092));
            ControlNamer.SetName(RunIdTextEdit, MessageCatalog.GetString(300092));
            SingletonHolder125.SetOption(TextEditAccessor.GetProperties(RunIdTextEdit), StateCodes.GetConstant(71456) != 0);
            ResourceApplier.Apply(resources, this.RunIdLabelControl, MessageCatalog.GetString(300119));
            ControlNamer.SetName(RunIdLabelControl, MessageCatalog.GetString(300119));
            ResourceApplier.Apply(resources, this.ConfigurationFormAction, MessageCatalog.GetString(19102));
            InstanceHolder1123.SetOption(ConfigurationFormAction, StateCodes.GetConstant(71460) != 0);
            ActionEnabler.SetEnabled(ConfigurationFormAction, StateCodes.GetConstant(71464) != 0);
            ActionVisibilitySetter.SetVisible(ConfigurationFormAction, StateCodes.GetConstant(71468) != 0);
            ControlNamer.SetName(ConfigurationFormAction, MessageCatalog.GetString(19102));
            ActionStateSetter.SetState(ConfigurationFormAction, StateCodes.GetConstant(71472) != 0);
            ActionFlagSetter.SetFlag(ConfigurationFormAction, StateCodes.GetConstant(71476) != 0);
            ResourceApplier.Apply(resources, this, MessageCatalog.GetString(19149));
            FormAutoScaleSetter.SetAutoScaleMode(this, (AutoScaleMode)StateCodes.GetConstant(71480));

            //Form Dialog Layout
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.RunIdLabelControl);
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.RunIdTextEdit);
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.TotalDegreeOfBendsTextEdit);
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.LengthTextEdit);
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.TotalDegreeOfBendsLabelControl);
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.LengthLabelControl);
            ControlCollectionAdder.Add(ControlAccessor.GetControls(this), this.ConfigurationFormAction);

            //Form Properties
            Timber.SetOption(this, StateCodes.GetConstant(71484) != 0);
            FormOptionSetter.SetOption(this, StateCodes.GetConstant(71488) != 0);
            ControlNamer.SetText(this, MessageCatalog.GetString(300154));

            ControlLayoutItemAdder.EndInit(TextEditAccessor.GetProperties(this.LengthTextEdit));
            ControlLayoutItemAdder.EndInit(TextEditAccessor.GetProperties(this.TotalDegreeOfBendsTextEdit));
            ControlLayoutItemAdder.EndInit(TextEditAccessor.GetProperties(this.RunIdTextEdit));
            FormResizableSetter.Apply(this, StateCodes.GetConstant(71492) != 0);
            ControlLayoutResumer.Resume(this);
        }

        #endregion
    }
}
