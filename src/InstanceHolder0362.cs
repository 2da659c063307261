using System;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace alleBex
{
    internal static class InstanceHolder0362
    {
        internal static CallSiteBinder Get(CSharpBinderFlags flags, Type type, Type context) => Binder.Convert(flags, type, context);
    }
}
