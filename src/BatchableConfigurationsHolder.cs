using System.Collections.Generic;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class BatchableConfigurationsHolder
    {
        internal static readonly IEnumerable<IBatchableConfiguration> Value = null;
    }
}
