/*
 * Subclasses ReportMeasurementPipeDimensionFunctionBase only to make its ConvertToDisplay override
 * return false; the empty public constructor allows parameterless creation of this variant.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementPipeDimensionFunctionValue : ReportMeasurementPipeDimensionFunctionBase
    {
        public ReportMeasurementPipeDimensionFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
