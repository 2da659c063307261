/*
 * Subclasses ReportMeasurementCurrencyFunctionBase only to make ConvertToDisplay return false; the
 * empty public constructor allows parameterless creation of this variant.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementCurrencyFunctionValue : ReportMeasurementCurrencyFunctionBase
    {
        public ReportMeasurementCurrencyFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
