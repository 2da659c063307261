/*
 * Subclasses ReportMeasurementElectricalCurrentFunctionBase only to make its ConvertToDisplay
 * override return true; the empty public constructor allows parameterless creation of it.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementElectricalCurrentFunctionDisplay : ReportMeasurementElectricalCurrentFunctionBase
    {
        public ReportMeasurementElectricalCurrentFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
