using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB.Electrical;

using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    internal sealed partial class ParameterPushConfiguration
    {
        /// <summary>
        /// The document's conduit sizes, by standard.
        /// </summary>
        private Dictionary<string, ConduitSize[]> StandardConduitSizes { get; set; }

        private string[] StandardConduitSizeNames { get; set; }

        private string[] DistributionSystemNames { get; set; }

        private ToolTipController ToolTipSource => ToolTipController;

        /// <summary>
        /// Texts worked out when the form is shown, once its controls hold their values.
        /// </summary>
        private DeferredTextList DeferredTexts { get; } = new DeferredTextList();

        /// <summary>
        /// The line added to a column's tool tip that names the parameter its value is applied to.
        /// </summary>
        private static string FormatNote(string parameterName) =>
            Environment.NewLine + string.Format(ParameterPushResources.ValueAppliedToParameterX, parameterName);

        private string[] GetCatalogNames() => StandardConduitSizeNames;

        private static void FormatToolTip(BaseControl control, params object[] args) => control.ToolTip = string.Format(control.ToolTip, args);

        private void ConfigureRunIdNotAssignedControl(BaseControl control) => FormatToolTip(control, RunIdGridColumn.Caption);

        private void ConfigureRunIdDoesNotExistControl(BaseControl control) => FormatToolTip(control, RunIdGridColumn.Caption);

        private void ConfigureSizeMismatchControl(BaseControl control) => FormatToolTip(control, RunSizeGridColumn.Caption);

        private void ConfigureTypeMismatchControl(BaseControl control) => FormatToolTip(control, RunTypeGridColumn.Caption);

        private void ConfigureStartMismatchControl(BaseControl control) => FormatToolTip(control, RunStartGridColumn.Caption);

        private void ConfigureFinishMismatchControl(BaseControl control) => FormatToolTip(control, RunFinishGridColumn.Caption);

        private void ConfigureSystemMismatchControl(BaseControl control) => FormatToolTip(control, RunSystemGridColumn.Caption);

        private void ConfigureMaximumFillControl(BaseControl control) => FormatToolTip(control, WireSpecConduitFillGridColumn.Caption);

        private void ConfigureWireDescriptionFormatControl(BaseControl control) => FormatToolTip(control, RunWireDescriptionGridColumn.Caption);

        private void ConfigureStatusOnAssignControl(BaseControl control) => FormatToolTip(control, RunIdGridColumn.Caption, RunStatusGridColumn.Caption);

        private void ConfigureWireSpecMaterialControl(BaseControl control) => FormatToolTip(control, WireSpecMaterialGridColumn.Caption);

        private void ConfigureWireSpecStandardControl(BaseControl control) => FormatToolTip(control, WireSpecConduitFillGridColumn.Caption);

        private void ConfigureWireSpecInsulationControl(BaseControl control) => FormatToolTip(control, WireSizeInsulationGridColumn.Caption);

        /// <summary>
        /// The colour of a condition can be picked only while the condition is checked.
        /// </summary>
        private static void LinkColorEditToCheckEdit((CheckEdit, ColorEdit) condition)
        {
            (CheckEdit checkEdit, ColorEdit colorEdit) = condition;
            colorEdit.Enabled = checkEdit.Checked;
            checkEdit.CheckedChanged += (sender, args) => colorEdit.Enabled = checkEdit.Checked;
        }

        private string GetConduitFillOnGroupDescription() =>
            string.Format(BaseConduitFillOnGroupControl.Text, WireSpecConduitFillGridColumn.Caption) + Environment.NewLine + MaximumFillLabelControl.Text + MaximumFillSpinEdit.Text;

        private string GetConduitFillOnIndividualSelectsDescription() =>
            string.Join(Environment.NewLine, WireSpecConduitFillGridColumn.Caption, WireSpecStandardComboBoxEdit.Text, WireSpecInsulationComboBoxEdit.Text);

        /// <summary>
        /// Works out its texts when the form is first shown; they are added, one a line, to the
        /// tool tip of the maximum fill of the conduit fill group.
        /// </summary>
        private sealed class DeferredTextList
        {
            private readonly List<Func<string>> texts = new List<Func<string>>();

            internal void Register(Func<string> text) => texts.Add(text);

            internal string GetText() => string.Join(Environment.NewLine, texts.Select(text => text()));
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            MaximumFillSpinEdit.ToolTip += Environment.NewLine + DeferredTexts.GetText();
        }
    }
}
