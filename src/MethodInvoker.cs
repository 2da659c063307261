using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class MethodInvoker
    {
        internal static object Call(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack, bool ignoreReturn) => NewLateBinding.LateCall(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack, ignoreReturn);
    }
}
