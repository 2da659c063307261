using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class SelectionFilterHolder
    {
        internal static SelectionFilter Value => null;
    }
}
