using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The messages sent about assemblies, and the channel they go out on: listeners subscribe
    /// to <see cref="Channel.Sent"/>.
    /// </summary>
    internal static class AssemblyMessages
    {
        internal sealed class AssemblyPlaced
        {
            public ElementId AssemblyId { get; set; }

            public string Name { get; set; }

            public string TransactionName { get; set; }
        }

        internal sealed class Channel
        {
            internal static readonly Channel Default = new Channel();

            internal event Action<object> Sent;

            internal void Send(object message) => Sent?.Invoke(message);
        }
    }
}
