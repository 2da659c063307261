// Stand-in for Revit's API: only the members this add-in calls.
namespace Autodesk.Revit.Exceptions
{
	public class ApplicationException : System.ApplicationException
	{
		public ApplicationException() { }

		public ApplicationException(string message) : base(message) { }
	}

	/// <summary>Thrown when the user cancels an operation (Esc during a pick).</summary>
	public class OperationCanceledException : ApplicationException
	{
		public OperationCanceledException() : base("The user aborted the pick operation.") { }

		public OperationCanceledException(string message) : base(message) { }
	}

	public class InvalidOperationException : ApplicationException
	{
		public InvalidOperationException() { }

		public InvalidOperationException(string message) : base(message) { }
	}

	public class InvalidObjectException : InvalidOperationException
	{
		public InvalidObjectException() { }

		public InvalidObjectException(string message) : base(message) { }
	}
}
