/*
 * Subclasses ReportMeasurementPipeDimensionFunctionBase only to make its ConvertToDisplay override
 * return true; the empty public constructor allows parameterless creation of this variant.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipeDimensionFunctionDisplay : ReportMeasurementPipeDimensionFunctionBase
    {
        public ReportMeasurementPipeDimensionFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
