/*
 * Holds a required action that Dispose passes on for invocation after clearing the field, so later
 * Dispose calls stop at the null check.
 */
using System;
using System.Threading;

namespace alleBex
{
    internal sealed class DisposableAction : IDisposable
    {
        private Action _action;

        public DisposableAction(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(340248));
            }
            _action = action;
        }

        public void Dispose()
        {
            Action action = _action;
            // Interlocked.CompareExchange sets _action to null only if it still holds the delegate
            // read above.
            if (action == null || SlotHolder173.Differs(Interlocked.CompareExchange(ref _action, null, action), action))
            {
                return;
            }
            StaticHolder375.Invoke(action);
        }
    }
}
