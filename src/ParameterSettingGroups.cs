using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Parameter settings grouped by their group type and element type.
    /// </summary>
    internal sealed class ParameterSettingGroups
    {
        private readonly Dictionary<(ItemType, ItemType), List<ParameterSetting>> groups = new Dictionary<(ItemType, ItemType), List<ParameterSetting>>();

        internal bool TryGetSettings(ItemType groupType, ItemType elementType, out IEnumerable<ParameterSetting> settings)
        {
            bool found = groups.TryGetValue((groupType, elementType), out List<ParameterSetting> group);
            settings = group;
            return found;
        }
    }
}
