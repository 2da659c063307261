using System;

namespace alleBex
{
    /// <summary>
    /// The events of the given kinds that a hub hands out.
    /// </summary>
    internal sealed class DocumentEventStream
    {
        private readonly EventHub hub;
        private readonly FamilyRecord[] kinds;

        internal DocumentEventStream(EventHub hub, FamilyRecord[] kinds)
        {
            this.hub = hub;
            this.kinds = kinds;
        }

        internal IDisposable Subscribe(Action<WorksharingEventArgs> handler)
        {
            return hub.Subscribe(kinds, handler);
        }
    }
}
