using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterPushUpdaterRegistry
    {
        /// <summary>
        /// The updaters registered with Revit.
        /// </summary>
        internal static IEnumerable<UpdaterInfo> All => UpdaterRegistry.GetRegisteredUpdaterInfos();
    }
}
