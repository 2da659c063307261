using System;
using System.Collections.Generic;

namespace alleBex
{
    /// <summary>
    /// Builds the event sources that deliver family load requests to their handler. A raised
    /// request waits in the pending queue when the admission check lets it join the pending
    /// requests; otherwise the queue is handled at once.
    /// </summary>
    internal sealed class AutoLoaderLoadEvents
    {
        private readonly List<object> subscribers = new List<object>();

        internal AutoLoaderLoadEvents AddSubscriber(object subscriber)
        {
            subscribers.Add(subscriber);
            return this;
        }

        internal Source<T> Subscribe<T>(Func<T, bool> handler)
        {
            return new Source<T>(handler);
        }

        internal sealed class Source<T> : IEventSource<T>
        {
            private readonly Func<T, bool> handler;
            private readonly Queue<T> pending = new Queue<T>();
            private TaskAdmissionCheck<T> admission = (existing, item) => false;

            internal Source(Func<T, bool> handler)
            {
                this.handler = handler;
            }

            internal IEventSource<T> Handler(TaskAdmissionCheck<T> check)
            {
                admission = check;
                return this;
            }

            public void Raise(T item)
            {
                T[] existing = pending.ToArray();
                pending.Enqueue(item);
                if (admission(existing, item))
                    return;
                while (pending.Count > 0)
                    handler(pending.Dequeue());
            }
        }
    }
}
