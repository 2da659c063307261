using System;

namespace alleBex.Core.Revit.ParameterSync
{
    /// <summary>
    /// The changes on which a rule runs; a rule may name several.
    /// </summary>
    [Flags]
    public enum ExecuteOn
    {
        None = 0,
        Added = 1,
        Modified = 2,
        SelectionChange = 4,
    }
}
