using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class ArgumentInfoFactory
    {
        internal static CSharpArgumentInfo Create(CSharpArgumentInfoFlags flags, string name) => CSharpArgumentInfo.Create(flags, name);
    }
}
