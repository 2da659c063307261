/*
 * Subclasses ReportMeasurementElectricalPowerFunctionBase only to make its ConvertToDisplay
 * override return false; the Display counterpart differs solely by returning true.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementElectricalPowerFunctionValue : ReportMeasurementElectricalPowerFunctionBase
    {
        public ReportMeasurementElectricalPowerFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
