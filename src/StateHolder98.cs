using alleBex.Core.Revit;

namespace alleBex
{
    internal static class StateHolder98
    {
        internal static void Invoke(ValidatableForm form, FormStateTracker tracker) => form.StateTracker = tracker;

        internal static void Attach(ValidatableForm form, FormStateTracker tracker) => form.StateTracker = tracker;
    }
}
