/*
 * Runs a delegate up to a set number of times and stops at the first call that does not throw. The
 * Action overload wraps its body in a Func returning null and passes everything else through
 * unchanged.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace alleBex
{
    internal static class RetryHelper
    {
        public static bool TryWithRetry<T>(Func<T> body, out T result, Action<Exception> onError = null, Action onFinally = null, int attempts = 1, int delayMilliseconds = 0)
        {
            // If attempts is zero or less, the loop never runs and false is returned with a
            // default result.
            for (int i = 1; i <= attempts; i++)
            {
                try
                {
                    result = body();
                    return true;
                }
                catch (Exception ex)
                {
                    onError?.Invoke(ex);
                    // The delay also follows the last failed attempt, so three failures at 100 ms
                    // sleep 300 ms in total.
                    Thread.Sleep(delayMilliseconds);
                }
                finally
                {
                    // Runs after every attempt, success or failure, and after the sleep.
                    onFinally?.Invoke();
                }
            }
            result = default(T);
            return false;
        }

        public static bool TryWithRetry(Action body, Action<Exception> onError = null, Action onFinally = null, int attempts = 1, int delayMilliseconds = 0)
        {
            object obj;
            return TryWithRetry<object>(new Func<object>(delegate
            {
                Action action = body;
                // A null body makes the first attempt succeed without doing anything.
                action?.Invoke();
                return null;
            }), out obj, onError, onFinally, attempts, delayMilliseconds);
        }
    }
}
