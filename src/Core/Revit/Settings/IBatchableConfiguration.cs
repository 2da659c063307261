using System;
using System.Collections.Generic;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// A configuration item that is exchanged between documents in a batch, with the
    /// configurations it depends on.
    /// </summary>
    public interface IBatchableConfiguration
    {
        IEnumerable<(Type configType, string name)> GetDependencies(IBatchableConfiguration[] candidates);
    }
}
