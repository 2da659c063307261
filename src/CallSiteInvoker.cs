using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class CallSiteInvoker
    {
        internal static object Invoke(Func<CallSite, object, object> target, CallSite site, object argument) => target(site, argument);
    }
}
