using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Hands the application's document events to the handlers subscribed to their kind. A
    /// handler that throws is reported to the error handler, and the remaining handlers still run.
    /// </summary>
    internal sealed class EventHub
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();
        private readonly Action<Exception> errorHandler;

        public EventHub(UIControlledApplication application, Action<Exception> errorHandler)
        {
            Application = application;
            this.errorHandler = errorHandler;
            ControlledApplication events = application.ControlledApplication;
            events.DocumentClosed += (sender, e) => Forward(FamilyRecord.Closed, null);
            events.DocumentClosing += (sender, e) => Forward(FamilyRecord.Closing, e.Document);
            events.DocumentCreated += (sender, e) => Forward(FamilyRecord.Created, e.Document);
            events.DocumentCreating += (sender, e) => Forward(FamilyRecord.Creating, null);
            events.DocumentOpened += (sender, e) => Forward(FamilyRecord.Opened, e.Document);
            events.DocumentOpening += (sender, e) => Forward(FamilyRecord.Opening, null);
            events.DocumentPrinted += (sender, e) => Forward(FamilyRecord.Printed, e.Document);
            events.DocumentPrinting += (sender, e) => Forward(FamilyRecord.Printing, e.Document);
            events.DocumentSaved += (sender, e) => Forward(FamilyRecord.Saved, e.Document);
            events.DocumentSavedAs += (sender, e) => Forward(FamilyRecord.SavedAs, e.Document);
            events.DocumentSaving += (sender, e) => Forward(FamilyRecord.Saving, e.Document);
            events.DocumentSavingAs += (sender, e) => Forward(FamilyRecord.SavingAs, e.Document);
            events.DocumentSynchronizedWithCentral += (sender, e) => Forward(FamilyRecord.SynchronizedWithCentral, e.Document);
            events.DocumentSynchronizingWithCentral += (sender, e) => Forward(FamilyRecord.SynchronizingWithCentral, e.Document);
            events.FamilyLoadedIntoDocument += (sender, e) => Forward(FamilyRecord.FamilyLoaded, e.Document);
            events.FamilyLoadingIntoDocument += (sender, e) => Forward(FamilyRecord.FamilyLoading, e.Document);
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

        /// <summary>
        /// Hands on an application event of the given kind, with the document it happened to (none
        /// before a document is opened or created, or after it is closed).
        /// </summary>
        private void Forward(FamilyRecord kind, Document document)
        {
            Raise(kind, new WorksharingEventArgs(kind, document));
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
