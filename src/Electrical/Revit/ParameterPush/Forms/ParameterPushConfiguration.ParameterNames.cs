using alleBex.Electrical.Revit.PathwayRouting.Forms.Conduit.Properties;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    internal sealed partial class ParameterPushConfiguration
    {
        /// <summary>
        /// The name of the conduit run parameter that holds the given run value.
        /// </summary>
        internal static string GetParameterName(Parameters parameter)
        {
            switch (parameter)
            {
                case Parameters.OperatingCircuitSystem:
                    return Application.ParameterNames.ConduitRunSystem;
                case Parameters.RouteConduitsJobCustomParameterRunIdText:
                    return Application.ParameterNames.ConduitRunId;
                case Parameters.Start:
                    return Application.ParameterNames.ConduitRunStart;
                case Parameters.Finish:
                    return Application.ParameterNames.ConduitRunFinish;
                case Parameters.OperatingParallelConduitQuantity:
                    return Application.ParameterNames.ConduitRunParallelQty;
                case Parameters.Size:
                    return Application.ParameterNames.ConduitRunSize;
                default:
                    return Application.ParameterNames.ConduitRunType;
            }
        }
    }
}
