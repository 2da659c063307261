/*
 * Subclasses ReportMeasurementDuctLiningThicknessFunctionBase only to make ConvertToDisplay return
 * false; the Display counterpart differs solely by returning true instead.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctLiningThicknessFunctionValue : ReportMeasurementDuctLiningThicknessFunctionBase
    {
        public ReportMeasurementDuctLiningThicknessFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
