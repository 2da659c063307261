using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RunParameters = alleBex.Electrical.Revit.Application.ParameterNames;

namespace alleBex.Electrical.Revit.ParameterPush
{
    public partial class ParameterPushRunData
    {
        /// <summary>
        /// The number of the parallel conduit an element carries, read from the element.
        /// </summary>
        internal string ParallelRunNumber { get; set; }

        /// <summary>
        /// The elements that carry this run, once loaded.
        /// </summary>
        internal Element[] Elements { get; private set; } = Array.Empty<Element>();

        /// <summary>
        /// The run an element carries, read from its parameters.
        /// </summary>
        internal static ParameterPushRunData Read(Element element) => new ParameterPushRunData
        {
            Id = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunId),
            System = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunSystem),
            Start = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunStart),
            Finish = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunFinish),
            ParallelQuantity = element.GetParamValueOrDefault<int>(RunParameters.ConduitRunParallelQty),
            Size = element.GetParamValueOrDefault<double>(RunParameters.ConduitRunSize),
            Type = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunType),
            WireFillId = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunWireFill),
            FeederId = element.GetParamValueOrDefault<int>(RunParameters.ConduitRunWireId),
            MaterialName = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunMaterial),
            Circuit = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunCircuit),
            Notes = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunNotes),
            EstimatedLength = element.GetParamValueOrDefault<double>(RunParameters.ConduitRunEstimatedLength),
            InstalledLength = element.GetParamValueOrDefault<double>(RunParameters.ConduitRunInstalledLength),
            Status = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunStatus),
            ParallelRunNumber = element.GetParamValueOrDefault<string>(RunParameters.ConduitRunParallelId)
        };

        /// <summary>
        /// Writes the run to the element: its parameters, the parallel run number when one is
        /// given, the status when one is given, the conduit type named by the run's type, and its
        /// system's colour in the active view.
        /// </summary>
        internal void Apply(Element element, SystemColorData[] colors, Dictionary<string, ElementId> typeIds, string parallelRunNumber, string status)
        {
            element.SetParameterValue(RunParameters.ConduitRunId, Id);
            element.SetParameterValue(RunParameters.ConduitRunSystem, System);
            element.SetParameterValue(RunParameters.ConduitRunStart, Start);
            element.SetParameterValue(RunParameters.ConduitRunFinish, Finish);
            element.SetParameterValue(RunParameters.ConduitRunParallelQty, ParallelQuantity);
            element.SetParameterValue(RunParameters.ConduitRunSize, Size);
            element.SetParameterValue(RunParameters.ConduitRunType, Type);
            element.SetParameterValue(RunParameters.ConduitRunWireFill, WireFillId);
            element.SetParameterValue(RunParameters.ConduitRunWireId, FeederId);
            element.SetParameterValue(RunParameters.ConduitRunMaterial, MaterialName);
            element.SetParameterValue(RunParameters.ConduitRunCircuit, Circuit);
            element.SetParameterValue(RunParameters.ConduitRunNotes, Notes);
            element.SetParameterValue(RunParameters.ConduitRunEstimatedLength, EstimatedLength);
            element.SetParameterValue(RunParameters.ConduitRunInstalledLength, InstalledLength);
            element.SetParameterValue(RunParameters.ConduitRunStatus, string.IsNullOrEmpty(status) ? Status : status);
            if (parallelRunNumber != null)
            {
                element.SetParameterValue(RunParameters.ConduitRunParallelId, parallelRunNumber);
            }

            if (element is MEPCurve && Type != null && typeIds != null && typeIds.TryGetValue(Type, out ElementId typeId))
            {
                element.ChangeTypeId(typeId);
            }

            SystemColorData color = colors?.FirstOrDefault(item => item.Name == System);
            View view = element.Document.ActiveView;
            if (color != null && view != null)
            {
                view.SetElementOverrides(element.Id, new OverrideGraphicSettings().SetProjectionLineColor(new Color(color.Color.R, color.Color.G, color.Color.B)));
            }
        }

        /// <summary>
        /// Writes the run to an element found for it; see <see cref="Apply"/>.
        /// </summary>
        internal void LookUp(Element element, SystemColorData[] colors, Dictionary<string, ElementId> typeIds, string parallelRunNumber, string status) =>
            Apply(element, colors, typeIds, parallelRunNumber, status);

        /// <summary>
        /// Finds the elements that carry this run and sums the length modelled for it.
        /// </summary>
        internal void LoadElements(Document document, ParameterOptions traversal, bool includeHostElements, bool includeElectricalCircuits)
        {
            Elements = ParameterPushExtensions.FindElementsByParameter(document, Id, traversal, null, includeElectricalCircuits)
                .Where(element => includeHostElements || !(element is FamilyInstance))
                .ToArray();
            ModeledLength = Elements.Select(element => element.Location).OfType<LocationCurve>().Sum(location => location.Curve.Length);
        }
    }
}
