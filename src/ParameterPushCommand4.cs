/*
 * Opens a dialog typed for ParameterPushData on the current Revit document, then ends the command
 * with a fixed status code.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class ParameterPushCommand4 : CommandBase2
	{
		protected override string ButtonText
		{
			get
			{
				return InstanceHolder0257.Invoke();
			}
		}

		public override string ToolTip
		{
			get
			{
				// The tooltip is a formatted string that combines a text template, the command
				// name and a resource string.
				return MessageFormatter2.Invoke(PushToolTipText.Invoke(), CommandName, ResourceStrings.GetString(276712));
			}
		}

		protected override string LongDescription
		{
			get
			{
				return ResourceStrings.GetString(277761);
			}
		}

		public override Stream IconResource
		{
			get
			{
				return ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.GetString(276889));
			}
		}

		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// The document handed to the dialog comes from the command data through the
			// application and the active UI document.
			JsonDeserializer.ShowDialog<alleBex.Electrical.Revit.ParameterPush.ParameterPushData>(SelfHolder063.Call(SelfHolder0123.Call(InstanceHolder01811.Call(commandData))));
			return (Result)StateCodes.GetConstant(65096);
		}
	}
}
