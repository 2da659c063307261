using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Hands document events to the handlers subscribed to their kind. A handler that throws is
    /// reported to the error handler, and the remaining handlers still run.
    /// </summary>
    internal sealed class EventHub
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();
        private readonly Action<Exception> errorHandler;

        public EventHub(UIControlledApplication application, Action<Exception> errorHandler)
        {
            Application = application;
            this.errorHandler = errorHandler;
        }

        public UIControlledApplication Application { get; }

        internal DocumentEventStream ForKinds(FamilyRecord[] kinds)
        {
            return new DocumentEventStream(this, kinds);
        }

        internal void Raise(FamilyRecord kind, WorksharingEventArgs args)
        {
            foreach (Subscription subscription in subscriptions.Where(s => s.Kinds.Contains(kind)).ToArray())
            {
                try
                {
                    subscription.Handler(args);
                }
                catch (Exception exception)
                {
                    errorHandler?.Invoke(exception);
                }
            }
        }

        internal IDisposable Subscribe(FamilyRecord[] kinds, Action<WorksharingEventArgs> handler)
        {
            Subscription subscription = new Subscription(this, kinds, handler);
            subscriptions.Add(subscription);
            return subscription;
        }

        private sealed class Subscription : IDisposable
        {
            private readonly EventHub owner;

            internal Subscription(EventHub owner, FamilyRecord[] kinds, Action<WorksharingEventArgs> handler)
            {
                this.owner = owner;
                Kinds = kinds;
                Handler = handler;
            }

            internal FamilyRecord[] Kinds { get; }

            internal Action<WorksharingEventArgs> Handler { get; }

            public void Dispose()
            {
                owner.subscriptions.Remove(this);
            }
        }
    }
}
