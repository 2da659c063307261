using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class MemberBinderFactory
    {
        internal static CallSiteBinder GetMember(CSharpBinderFlags flags, string name, Type context, IEnumerable<CSharpArgumentInfo> argumentInfo) => Binder.GetMember(flags, name, context, argumentInfo);
    }
}
