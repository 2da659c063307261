using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace alleBex
{
    internal static class SingletonHolder1243
    {
        internal static object Invoke(Func<CallSite, object, object> target, CallSite<Func<CallSite, object, object>> site, Control control) => target(site, control);
    }
}
