using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class InstanceHolder0112
    {
        internal static CallSiteBinder Get(CSharpBinderFlags flags, string name, Type context, IEnumerable<CSharpArgumentInfo> argumentInfo) => Binder.GetMember(flags, name, context, argumentInfo);
    }
}
