using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SingletonHolder784
    {
        internal static FormStateTracker Invoke(ValidatableForm form) => form.StateTracker;

        internal static FormStateTracker Resolve(ValidatableForm form) => form.StateTracker;
    }
}
