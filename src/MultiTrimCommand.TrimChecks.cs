using Autodesk.Revit.DB;

namespace alleBex
{
	internal sealed partial class MultiTrimCommand
	{
		private static bool AreTrimmable(Connector first, Connector second)
		{
			return ExternalCommandBase.AreCompatible(first, second);
		}

		private bool AreConnectorsTrimmable(Connector first, Connector second, Document document)
		{
			return AreTrimmable(first, second);
		}

		private bool CanTrimConnectors(Connector first, Connector second, Document document)
		{
			return ExternalCommandBase.CanTrim(first, second);
		}

		private sealed partial class TrimContext
		{
			/// <summary>
			/// A reference is accepted when the picked element has a connector to take.
			/// </summary>
			internal bool AllowReference(Reference reference, XYZ position)
			{
				return ExternalCommandBase.GetPickedConnector(this.UiDocument, this.Document.GetElement(reference), reference) != null;
			}
		}
	}
}
