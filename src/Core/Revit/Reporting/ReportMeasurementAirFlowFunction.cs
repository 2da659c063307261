/*
 * Two air-flow report function classes share one base and differ only in the ConstantTable entry
 * their ConvertToDisplay override reads.
 */
using System.ComponentModel;

namespace alleBex.Core.Revit.Reporting
{
	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ReportMeasurementAirFlowFunctionDisplay : ReportMeasurementAirFlowFunctionBase
	{
		public ReportMeasurementAirFlowFunctionDisplay()
		{
		}

		/// <summary>
		/// The entry is read on every access, so any non-zero value yields true and zero yields
		/// false.
		/// </summary>
		protected override bool ConvertToDisplay => ConstantTable.GetInt32( 20736 ) != 0;
	}

	[EditorBrowsable( EditorBrowsableState.Never )]
	public class ReportMeasurementAirFlowFunctionValue : ReportMeasurementAirFlowFunctionBase
	{
		public ReportMeasurementAirFlowFunctionValue()
		{
		}

		protected override bool ConvertToDisplay => ConstantTable.GetInt32( 20740 ) != 0;
	}
}
