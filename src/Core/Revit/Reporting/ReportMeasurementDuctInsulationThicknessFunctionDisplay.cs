/*
 * Subclasses ReportMeasurementDuctInsulationThicknessFunctionBase only to make its
 * ConvertToDisplay override return true; everything else is inherited unchanged from the base
 * class.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementDuctInsulationThicknessFunctionDisplay : ReportMeasurementDuctInsulationThicknessFunctionBase
    {
        public ReportMeasurementDuctInsulationThicknessFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
