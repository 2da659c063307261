using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class CallSiteFactory
    {
        internal static CallSite<Func<CallSite, object, object>> Get(CallSiteBinder binder) => CallSite<Func<CallSite, object, object>>.Create(binder);
        internal static CallSite<Func<CallSite, object, object>> Create(CallSiteBinder binder) => CallSite<Func<CallSite, object, object>>.Create(binder);
    }
}
