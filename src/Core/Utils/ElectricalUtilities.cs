using System.Linq;
using alleBex.Core.Revit.QuickTools;

namespace alleBex.Core.Utils
{
    internal static class ElectricalUtilities
    {
        /// <summary>
        /// The configured offset angles that are valid, in the order given: the order in which an
        /// offset tries them.
        /// </summary>
        internal static double[] TryGetRoutingPreferencesHerarchy(OffsetConfigurationData config)
        {
            return config.Angles.Where(angle => OffsetConfigurationData.GetAngleValidationMessage(angle, null) == null).ToArray();
        }
    }
}
