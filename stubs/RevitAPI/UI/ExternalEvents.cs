// Stand-in for Revit's API: only the members this add-in calls.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
	public interface IExternalEventHandler
	{
		void Execute(UIApplication app);
		string GetName();
	}

	public enum ExternalEventRequest
	{
		Accepted = 0,
		Pending = 1,
		Denied = 2,
		TimedOut = 3
	}

	/// <summary>A request that the session runs a handler when it is idle; the host runs the raised ones with <see cref="RunPending"/>.</summary>
	public class ExternalEvent : System.IDisposable
	{
		private static readonly Queue<ExternalEvent> raised = new Queue<ExternalEvent>();
		private readonly IExternalEventHandler handler;
		private bool disposed;

		private ExternalEvent(IExternalEventHandler handler)
		{
			this.handler = handler;
		}

		public bool IsPending { get; private set; }

		public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

		public ExternalEventRequest Raise()
		{
			if (disposed)
				return ExternalEventRequest.Denied;
			if (IsPending)
				return ExternalEventRequest.Pending;
			IsPending = true;
			raised.Enqueue(this);
			return ExternalEventRequest.Accepted;
		}

		public void Dispose() => disposed = true;

		/// <summary>Runs the handlers of the events raised so far, as the session does when idle.</summary>
		internal static void RunPending(UIApplication application)
		{
			while (raised.Count > 0)
			{
				var next = raised.Dequeue();
				next.IsPending = false;
				if (!next.disposed)
					next.handler.Execute(application);
			}
		}
	}
}
