/*
 * Subclasses ReportMeasurementCurrencyFunctionBase only to make ConvertToDisplay return true; the
 * empty public constructor allows parameterless creation of this variant.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCurrencyFunctionDisplay : ReportMeasurementCurrencyFunctionBase
    {
        public ReportMeasurementCurrencyFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;
    }
}
