/*
 * Subclasses ReportMeasurementLengthFunctionBase only to make ConvertToDisplay return true; all
 * other behaviour is inherited unchanged from that base class.
 */
using System.ComponentModel;
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementLengthFunctionDisplay : ReportMeasurementLengthFunctionBase
    {

        public ReportMeasurementLengthFunctionDisplay()
        {
        }

        protected override bool ConvertToDisplay => true;

    }
}
