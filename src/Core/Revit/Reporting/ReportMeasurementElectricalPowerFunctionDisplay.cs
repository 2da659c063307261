/*
 * Subclasses ReportMeasurementElectricalPowerFunctionBase only to make its ConvertToDisplay
 * override return true; the Value counterpart differs solely by returning false.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementElectricalPowerFunctionDisplay : ReportMeasurementElectricalPowerFunctionBase
    {
        public ReportMeasurementElectricalPowerFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
