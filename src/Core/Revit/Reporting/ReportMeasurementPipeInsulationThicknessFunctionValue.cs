/*
 * Subclasses ReportMeasurementPipeInsulationThicknessFunctionBase only to make its
 * ConvertToDisplay override return false; the Display counterpart differs solely by returning true
 * instead.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipeInsulationThicknessFunctionValue : ReportMeasurementPipeInsulationThicknessFunctionBase
    {
        public ReportMeasurementPipeInsulationThicknessFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
