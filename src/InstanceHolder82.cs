using System;

namespace alleBex
{
    internal static class InstanceHolder82
    {
        internal static AppDomain Invoke() => AppDomain.CurrentDomain;
    }
}
