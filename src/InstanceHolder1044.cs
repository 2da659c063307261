using System.Data;

namespace alleBex
{
    internal static class InstanceHolder1044
    {
        internal static DataSet Invoke() => new DataSet();
    }
}
