using System.Threading.Tasks;

namespace alleBex
{
    internal static class StaticHolder0917
    {
        internal static TaskScheduler GetScheduler() => TaskScheduler.Default;
    }
}
