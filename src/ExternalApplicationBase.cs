using System.Reflection;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Lets an application declare <c>bool OnStartup(UIControlledApplication)</c> and
    /// <c>void OnShutdown(UIControlledApplication)</c>; a false start reports a failed start to Revit.
    /// </summary>
    internal abstract class ExternalApplicationBase : IExternalApplication
    {
        Result IExternalApplication.OnStartup(UIControlledApplication application)
        {
            return Invoke(nameof(IExternalApplication.OnStartup), application);
        }

        Result IExternalApplication.OnShutdown(UIControlledApplication application)
        {
            return Invoke(nameof(IExternalApplication.OnShutdown), application);
        }

        private Result Invoke(string name, UIControlledApplication application)
        {
            MethodInfo method = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(UIControlledApplication) }, null);
            object result = method.Invoke(this, new object[] { application });
            return result is bool started && !started ? Result.Failed : Result.Succeeded;
        }
    }
}
