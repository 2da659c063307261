using System;
using System.ComponentModel;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// Takes a value in Revit's internal units and gives it in the active document's units of its
    /// spec: formatted text when ConvertToDisplay is set, otherwise the converted number.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementFunctionBase : ReportCustomFunctionOperatorBase
    {
        protected abstract ForgeTypeId Spec { get; }

        protected abstract bool ConvertToDisplay { get; }

        public override object Evaluate(params object[] operands)
        {
            if (operands == null || operands.Length == 0 || operands[0] == null || operands[0] is DBNull)
                return null;
            double value = Convert.ToDouble(operands[0]);
            Units units = ActiveDocumentContext.ActiveDocument.GetUnits();
            if (ConvertToDisplay)
                return UnitFormatUtils.Format(units, Spec, value, false);
            return UnitUtils.ConvertFromInternalUnits(value, units.GetFormatOptions(Spec).GetUnitTypeId());
        }

        public override Type ResultType(params Type[] operands) => ConvertToDisplay ? typeof(string) : typeof(double);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementAirFlowFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.AirFlow;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementAngleFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Angle;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementAreaFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Area;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementCableTraySizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.CableTraySize;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementConduitSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.ConduitSize;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementCurrencyFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Currency;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementDuctInsulationThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.DuctInsulationThickness;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementDuctLiningThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.DuctLiningThickness;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementDuctSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.DuctSize;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementElectricalCurrentFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Current;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementElectricalPowerFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.ElectricalPower;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementHvacPressureFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.HvacPressure;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementLengthFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Length;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementMassDensityFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.MassDensity;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementMassFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Mass;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementPipeDimensionFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.PipeDimension;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementPipeInsulationThicknessFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.PipeInsulationThickness;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementPipePressureFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.PipingPressure;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementPipeSizeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.PipeSize;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementRotationFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Angle;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementSlopeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Slope;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementSpeedFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Speed;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementTimeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Time;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementVolumeFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Volume;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportMeasurementWattageFunctionBase : ReportMeasurementFunctionBase
    {
        protected override ForgeTypeId Spec => SpecTypeId.Wattage;
    }
}
