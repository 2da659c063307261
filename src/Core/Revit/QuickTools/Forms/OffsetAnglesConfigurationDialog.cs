/*
 * Lets the user edit a list of offset angles in a grid. Each row is a CustomAngle holding one
 * double, kept in the Angles binding list. EditOffsetAngles fills that list from
 * OffsetConfigurationData before the dialog opens and copies it back only when the user clicks OK.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.QuickTools.Forms
{
	[SuppressMessage("StyleCop.CSharp.SpacingRules", "SA1012:OpeningCurlyBracketsMustBeSpacedCorrectly")]
	internal sealed partial class OffsetAnglesConfigurationDialog : ValidatableForm
	{
		#region Inner Classes

		private sealed class CustomAngle : IStatusProvider
		{
			public CustomAngle() {
				this.StatusInfo = new ChangeTracker(@default: false, GetValidationMessage);
			}

			public double Angle { get; set; }

			[field: NonSerialized]
			public ChangeTracker StatusInfo { get; }

			private string GetValidationMessage() {
				var angleValue = this.Angle;
				// Builds the message from the current Angle on each call, so grid edits are
				// checked against the same angle rule as OffsetConfigurationData.
				return OffsetConfigurationData.GetAngleValidationMessage(angleValue, GridBuilderFactory.GetPropertyName(this, customAngle => customAngle.Angle));
			}
		}

		#endregion

		#region Construction

		private OffsetAnglesConfigurationDialog() {
			this.Angles = new BindingList<CustomAngle>();

			this.InitializeComponent();

			this.Text = FormKey;
			// Must follow InitializeComponent, which loads the column caption from resources.
			this.AngleValidationLabelControl.Text = OffsetConfigurationData.GetAngleValidationMessage(0d, this.AngleGridColumn.Caption);
			// Binding the list means angles added later by EditOffsetAngles show up as rows, and
			// grid edits land in the list that is read back on OK.
			this.AnglesGridControl.DataSource = this.Angles;

			var gridBuilder = GridBuilderFactory.CreateGridBuilder<CustomAngle>(this.AnglesGridView, null, false, null, true, false);
			gridBuilder.AddColumn(this.AngleGridColumn, customAngle => customAngle.Angle, null, false, true, false, false, null, null, UnitTypeMap.Angle).Build().Apply();
			// Registers the grid so the form's Validator covers its CustomAngle rows.
			this.Validator.RegisterGridView<CustomAngle>(this.AnglesGridView, MessageIcons.Value);
		}
		
		#endregion
	}
}
