using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class SlotHolder1052
    {
        internal static CSharpArgumentInfo Get(CSharpArgumentInfoFlags flags, string name) => CSharpArgumentInfo.Create(flags, name);
    }
}
