using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class StaticHolder0247
    {
        internal static object Invoke(object instance, Type type, string memberName, object[] arguments, string[] argumentNames, Type[] typeArguments, bool[] copyBack) => NewLateBinding.LateGet(instance, type, memberName, arguments, argumentNames, typeArguments, copyBack);
    }
}
