using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class SingletonHolder0382
    {
        internal static Match Invoke(ExportItem item) => item.LastKnownItem;
    }
}
