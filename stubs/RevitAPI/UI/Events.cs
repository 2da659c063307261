// Stand-in for Revit's API: only the members this add-in calls.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.UI.Events
{
	public class IdlingEventArgs : RevitAPIEventArgs
	{
		internal IdlingEventArgs() { }

		internal bool RaiseWithoutDelay { get; private set; }

		public void SetRaiseWithoutDelay() => RaiseWithoutDelay = true;
	}

	public class ViewActivatingEventArgs : RevitAPIPreDocEventArgs
	{
		internal ViewActivatingEventArgs(Document document, View currentActiveView, View newActiveView) : base(document)
		{
			CurrentActiveView = currentActiveView;
			NewActiveView = newActiveView;
		}

		public View CurrentActiveView { get; }
		public View NewActiveView { get; }
	}

	public class ViewActivatedEventArgs : RevitAPIPostDocEventArgs
	{
		internal ViewActivatedEventArgs(Document document, View previousActiveView, View currentActiveView) : base(document)
		{
			PreviousActiveView = previousActiveView;
			CurrentActiveView = currentActiveView;
		}

		public View PreviousActiveView { get; }
		public View CurrentActiveView { get; }
	}
}
