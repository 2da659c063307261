/*
 * Subclasses ReportMeasurementPipePressureFunctionBase only to make its ConvertToDisplay override
 * return true, and the attribute keeps the type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipePressureFunctionDisplay : ReportMeasurementPipePressureFunctionBase
    {
        public ReportMeasurementPipePressureFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
