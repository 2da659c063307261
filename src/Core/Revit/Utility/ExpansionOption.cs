using System;

namespace alleBex.Core.Revit.Utility
{
    /// <summary>
    /// How far a data profile expands each selected element; several may be chosen.
    /// </summary>
    [Flags]
    public enum ExpansionOption
    {
        None = 0,
        FirstSubTree = 1,
        InstanceSubTree = 2,
        SymbolSubTree = 4,
        FamilySubTree = 8
    }
}
