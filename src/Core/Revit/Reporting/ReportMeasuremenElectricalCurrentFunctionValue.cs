/*
 * Area function that fixes the inherited ConvertToDisplay flag to false; everything else comes
 * from its base class.
 */
using alleBex.Core.Revit.Reporting;

namespace alleBex.Core.Revit.Reporting
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class ReportMeasuremenElectricalCurrentFunctionValue : ReportMeasurementElectricalCurrentFunctionBase
    {
        public ReportMeasuremenElectricalCurrentFunctionValue()
        {
        }

        protected override bool ConvertToDisplay => false;
    }
}
