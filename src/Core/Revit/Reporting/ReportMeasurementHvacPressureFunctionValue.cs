/*
 * Subclasses ReportMeasurementHvacPressureFunctionBase only to make ConvertToDisplay return false,
 * and the attribute keeps the type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementHvacPressureFunctionValue : ReportMeasurementHvacPressureFunctionBase
    {
        public ReportMeasurementHvacPressureFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
