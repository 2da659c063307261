using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class TokenH
    {
        internal static bool Invoke(Func<CallSite, object, bool> target, CallSite<Func<CallSite, object, bool>> site, object value) => target(site, value);
    }
}
