using System;
using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class SessionTracker
    {
        internal static CallSite<Func<CallSite, object, bool>> Get(CallSiteBinder binder) => CallSite<Func<CallSite, object, bool>>.Create(binder);
    }
}
