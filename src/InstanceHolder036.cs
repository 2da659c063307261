using System.IO;

namespace alleBex
{
    internal static class InstanceHolder036
    {
        internal static StringWriter Invoke() => new StringWriter();
    }
}
