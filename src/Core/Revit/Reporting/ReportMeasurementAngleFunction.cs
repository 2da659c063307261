/*
 * The angle report functions follow the same pattern: Display and Value each answer
 * ConvertToDisplay from their own ConstantTable entry.
 */
using System.ComponentModel;

namespace alleBex.Core.Revit.Reporting
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ReportMeasurementAngleFunctionDisplay : ReportMeasurementAngleFunctionBase
	{
		public ReportMeasurementAngleFunctionDisplay()
		{
		}

		protected override bool ConvertToDisplay => ConstantTable.GetInt32( 20744 ) != 0;
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ReportMeasurementAngleFunctionValue : ReportMeasurementAngleFunctionBase
	{
		public ReportMeasurementAngleFunctionValue()
		{
		}

		/// <summary>
		/// The value is not cached, and any non-zero entry counts as true.
		/// </summary>
		protected override bool ConvertToDisplay => ConstantTable.GetInt32( 20748 ) != 0;
	}
}
