/*
 * Subclasses ReportMeasurementLengthFunctionBase only to make ConvertToDisplay return false; all
 * other behaviour is inherited unchanged from that base class.
 */
using System.ComponentModel;
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReportMeasurementLengthFunctionValue : ReportMeasurementLengthFunctionBase
    {

        public ReportMeasurementLengthFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;

    }
}
