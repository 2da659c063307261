/*
 * Subclasses ReportMeasurementRotationFunctionBase only to make ConvertToDisplay return false; the
 * Display counterpart differs solely by returning true instead.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementRotationFunctionValue : ReportMeasurementRotationFunctionBase
    {
        public ReportMeasurementRotationFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
