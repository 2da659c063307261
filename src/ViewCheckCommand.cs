/*
 * Runs a view check on a value taken from the active document, then returns a fixed status code.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class ViewCheckCommand : CommandBase2
	{
		protected override string ButtonText
		{
			get
			{
				return SlotHolder1212.Invoke();
			}
		}

		public override string ToolTip
		{
			get
			{
				// The tooltip is built from a text template and the command name.
				return Holder0332.Invoke(SingletonHolder302.Invoke(), CommandName);
			}
		}

		protected override string LongDescription
		{
			get
			{
				return ResourceStrings.GetString(277562);
			}
		}

		public override Stream IconResource
		{
			get
			{
				return ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.GetString(277698));
			}
		}

		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Follows the same chain to the document as the other commands, with one more call
			// before the result is passed to CheckViews.
			ParameterPushExtensions.CheckViews(InstanceHolder11212.Call(SelfHolder063.Call(SelfHolder0123.Call(InstanceHolder01811.Call(commandData)))));
			return (Result)StateCodes.GetConstant(65092);
		}
	}
}
