using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class ArgumentInfoArrayFactory
    {
        internal static CSharpArgumentInfo[] CreateArgumentInfoArray(int length) => new CSharpArgumentInfo[length];
    }
}
