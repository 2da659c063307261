using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    /// <summary>
    /// A spool is an assembly: its members, status, level and weight.
    /// </summary>
    internal static class SpoolExtensions
    {
        internal static IEnumerable<Element> GetSpoolElements(this AssemblyInstance spool) =>
            spool.GetMemberIds().Select(spool.Document.GetElement).Where(element => element != null);

        internal static string PreFabPackageNameValue(this AssemblyInstance spool) =>
            spool.GetElementParameterValue<string>(Consts.ProjectParameters.PREFAB_PACKAGE_NAME, null, ParameterScope.Instance);

        internal static string GetSpoolStatus(this AssemblyInstance spool) =>
            spool.GetElementParameterValue<string>(Consts.ProjectParameters.SPOOL_STATUS, null, ParameterScope.Instance);

        /// <summary>
        /// Writes the status on the spool; false when it could not be written.
        /// </summary>
        internal static bool TrySetSpoolStatus(this AssemblyInstance spool, string status, bool dataLoaded, string[] changedParameterNames) =>
            spool.TrySetElementParameterValue(Consts.ProjectParameters.SPOOL_STATUS, status, false, ParameterScope.Instance);

        /// <summary>
        /// The level of the first member that has one; null when none has.
        /// </summary>
        internal static Level GetSpoolLevel(this AssemblyInstance spool) =>
            spool.GetSpoolElements().Select(element => element.GetLevel()).FirstOrDefault(level => level != null);

        /// <summary>
        /// The summed weight of the spool's fabrication parts.
        /// </summary>
        internal static double GetSpoolWeight(this AssemblyInstance spool) =>
            spool.GetSpoolElements().OfType<FabricationPart>().Sum(part => part.Weight);
    }
}
