/*
 * Subclasses ReportMeasurementConduitSizeFunctionBase only to make ConvertToDisplay return false,
 * while the attribute keeps the type out of editor completion lists.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasurementConduitSizeFunctionValue : ReportMeasurementConduitSizeFunctionBase
    {
        public ReportMeasurementConduitSizeFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
