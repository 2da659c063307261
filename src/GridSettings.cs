using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class GridSettings
    {
        internal static GridStateList GetGridStateList(string gridKey) => GridStateRepository.Instance.GetOrCreateStateList(gridKey);
    }
}
