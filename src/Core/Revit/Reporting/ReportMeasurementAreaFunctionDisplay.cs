/*
 * Subclasses ReportMeasurementAreaFunctionBase only to fix its ConvertToDisplay override at true,
 * and the attribute keeps the type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementAreaFunctionDisplay : ReportMeasurementAreaFunctionBase
    {
        public ReportMeasurementAreaFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
