/*
 * Adapts delegates to an observer. Each pushed value goes straight to the required onNext
 * delegate. Completion and error notifications are forwarded only when their optional delegates
 * were supplied; otherwise they are dropped.
 */
using System;

namespace alleBex
{
    internal sealed class ActionObserver<T> : IObserver<T>
    {
        private Action<Exception> _onError;
        private Action _onCompleted;
        private readonly Action<T> _onNext;

        public ActionObserver(Action<T> onNext, Action<Exception> onError = null, Action onCompleted = null)
        {
            _onError = onError;
            _onCompleted = onCompleted;
            // OnNext calls its delegate without a null check, unlike OnCompleted and OnError, so
            // construction must reject a missing onNext here.
            if (onNext == null)
            {
                throw new ArgumentNullException(ResourceStrings.GetString(340267));
            }
            _onNext = onNext;
        }

        public void OnCompleted()
        {
            Action onCompleted = _onCompleted;
            if (onCompleted == null)
            {
                return;
            }
            StaticHolder375.Invoke(onCompleted);
        }

        public void OnError(Exception error)
        {
            Action<Exception> onError = _onError;
            if (onError == null)
            {
                return;
            }
            SheetHolder062.Invoke(onError, error);
        }

        public void OnNext(T value)
        {
            _onNext(value);
        }
    }
}
