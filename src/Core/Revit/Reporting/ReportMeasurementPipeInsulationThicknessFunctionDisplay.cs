/*
 * Subclasses ReportMeasurementPipeInsulationThicknessFunctionBase only to make its
 * ConvertToDisplay override return true; the Value counterpart differs solely by returning false
 * instead.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipeInsulationThicknessFunctionDisplay : ReportMeasurementPipeInsulationThicknessFunctionBase
    {
        public ReportMeasurementPipeInsulationThicknessFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
