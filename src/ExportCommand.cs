/*
 * Lets the user pick one of three export scopes in a modal input box, turns that choice into an
 * array of element ids, and pushes parameters to those elements inside one named transaction. The
 * radio group holds the three scope strings from ExportScope, and a tooltip controller shows a
 * different text for each item while the dialog is open. The chosen string decides how ids are
 * gathered: through an interactive pick, or by collecting elements with or without the active
 * view. Two flags on the RampDeck object are set for the push and restored in a finally block,
 * whatever the outcome.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace alleBex
{
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class ExportCommand : CommandBase2
	{
		/// <summary>
		/// Each property calls its source again on every read. Each string is used both as a radio
		/// item's value and as its caption, so the picked value can be matched against these same
		/// properties later.
		/// </summary>
		private struct ExportScope
		{
			public static string ScopeProject
			{
				get
				{
					return InstanceHolderFour4.Invoke();
				}
			}

			public static string ScopeSelection
			{
				get
				{
					return SelectionScopeText.Invoke();
				}
			}

			public static string ScopeView
			{
				get
				{
					return PathTag.Invoke();
				}
			}
		}

		protected override string ButtonText
		{
			get
			{
				return ExportButtonText.Invoke();
			}
		}

		public override string ToolTip
		{
			get
			{
				return SharedHolder029.Invoke();
			}
		}

		protected override string LongDescription
		{
			get
			{
				return ResourceStrings.GetString(277384);
			}
		}

		public override Stream IconResource
		{
			get
			{
				return ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.GetString(277497));
			}
		}

		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// All dialog settings passed here are null or constants; the title, the empty prompt
			// text, the radio editor and the handlers are attached in the steps that follow.
			XtraInputBoxArgs inputBoxArgs = InputBoxArgsFactory.Invoke(null, null, null, null, null, null, StateCodes.GetConstant(65028), (DefaultBoolean)StateCodes.GetConstant(65032), (MessageBeepSound)StateCodes.GetConstant(65036));
			StaticHolder652.Call(inputBoxArgs, CommandName);
			SelfHolder1023.Call(inputBoxArgs, "");
			RadioGroup scopeGroup = PearlAnchor.Invoke();
			// Value and description are the same string, so the dialog returns the scope text
			// itself.
			SingletonHolder932.Call(SheetHolder115.Call(InstanceHolder724.Call(scopeGroup)), RadioItemFactory.Invoke(ExportScope.ScopeProject, ExportScope.ScopeProject));
			SingletonHolder932.Call(SheetHolder115.Call(InstanceHolder724.Call(scopeGroup)), RadioItemFactory.Invoke(ExportScope.ScopeSelection, ExportScope.ScopeSelection));
			SingletonHolder932.Call(SheetHolder115.Call(InstanceHolder724.Call(scopeGroup)), RadioItemFactory.Invoke(ExportScope.ScopeView, ExportScope.ScopeView));
			InstanceHolder0823.Call(inputBoxArgs, scopeGroup);
			// Runs when the form is about to show, so the command's form setup and child styling
			// apply to the live form and the radio group.
			SharedHolder0912.Call(inputBoxArgs, delegate(object sender, XtraMessageShowingArgs showingArgs)
			{
				ControlBindings.ShowForm((XtraForm)SelfHolder0184.Call(showingArgs), this, StateCodes.GetConstant(132032) != 0);
				ControlBindings.ApplyChildStyles(SelfHolder0184.Call(showingArgs), Sequences.YieldSingle<RadioGroup>(scopeGroup));
			});
			ToolTipController toolTipController = ToolTipControllerFactory.Invoke();
			StaticHolder1017.Call(SharedFlag.Call(inputBoxArgs), toolTipController);
			// The handler only acts when the hovered control is a RadioGroup; any other control
			// leaves the tooltip unset.
			SentinelType35.Call(toolTipController, delegate(object sender, ToolTipControllerGetActiveObjectInfoEventArgs infoArgs)
			{
				RadioGroup radioGroup = RadioGroupCaster.TryCastToRadioGroup(ActiveControlGetter.Call(infoArgs));
				if (radioGroup == null)
				{
					return;
				}
				int index = StateCodes.GetConstant(132024);
				// Scans the items in order and tests each item's bounds against the location taken
				// from the event args, so the first item hit decides the text.
				while (index < StaticHolder0995.Call(SheetHolder115.Call(InstanceHolder724.Call(radioGroup))))
				{
					System.Drawing.Rectangle bounds = ProtectedSharedBox.Call(radioGroup, index);
					if (InstanceHolder1177.Invoke(ref bounds, ErrorSink.Call(infoArgs)))
					{
						string text = "";
						bool knownScope = true;
						string itemValue = StringCaster.CastToString(SheetHolder028.Call(FontMarkers.Call(SheetHolder115.Call(InstanceHolder724.Call(radioGroup)), index)));
						if (StringEquality.Invoke(itemValue, ExportScope.ScopeProject))
						{
							text = SharedSingletonHolderE.Invoke();
						}
						else if (StringEquality.Invoke(itemValue, ExportScope.ScopeSelection))
						{
							text = PhysicsDefaults.Invoke();
						}
						else if (StringEquality.Invoke(itemValue, ExportScope.ScopeView))
						{
							text = SingletonI.Invoke();
						}
						else
						{
							knownScope = false;
						}
						// A value that matches none of the three scopes sets no tooltip, and the
						// loop moves on to the next item.
						if (knownScope)
						{
							CrimsonAnchor.Call(infoArgs, StateHolder124.Invoke(index, DefaultInstanceHolder105.Invoke(text, SentinelAlpha.Invoke())));
							return;
						}
					}
					index += StateCodes.GetConstant(132028);
				}
			});
			// A null or non-string result ends the command early with a status code, before the
			// document is read.
			string scope = ObjectAsStringCaster.AsString(SentinelHolder115.Invoke(inputBoxArgs));
			if (scope == null)
			{
				return (Result)StateCodes.GetConstant(65040);
			}
			UIDocument uiDocument = SelfHolder0123.Call(InstanceHolder01811.Call(commandData));
			Document document = SelfHolder063.Call(uiDocument);
			View activeView = StaticHolder0775.Call(uiDocument);
			ParameterOptions exportOptions = new ParameterOptions(document, StateCodes.GetConstant(65044) != 0, ElementFilterCache.ElementFilter);
			// This starting array stays in place if the scope matches none of the three branches.
			ElementId[] elementIds = ElementIdArrayHolder.Value;
			if (StringEquality.Invoke(scope, ExportScope.ScopeProject))
			{
				// If TryPickElements returns false, the starting array is used again instead of
				// any picked elements.
				elementIds = SelectionHelper.TryPickElements(ParameterPushCommand2.CreateSelectionFilter(ElementFilterCache.ElementFilter), uiDocument, StateCodes.GetConstant(65048) != 0, SingletonHolder1272.Invoke(), out var pickedElements, null, StateCodes.GetConstant(65052) != 0, StateCodes.GetConstant(65056) != 0) ? System.Linq.Enumerable.ToArray<ElementId>(ConnectorFilters.ToElementIds(pickedElements)) : ElementIdArrayHolder.Value;
			}
			else if (StringEquality.Invoke(scope, ExportScope.ScopeSelection))
			{
				// Passes the active view, which limits collection to it; the branch below passes
				// null and leaves the view out.
				elementIds = System.Linq.Enumerable.ToArray<ElementId>(ConnectorFilters.ToElementIds(ParameterPushExtensions.CollectElements(document, activeView, exportOptions, StateCodes.GetConstant(65060) != 0, StateCodes.GetConstant(65064) != 0, MessageIcons.Value)));
			}
			else if (StringEquality.Invoke(scope, ExportScope.ScopeView))
			{
				elementIds = System.Linq.Enumerable.ToArray<ElementId>(ConnectorFilters.ToElementIds(ParameterPushExtensions.CollectElements(document, null, exportOptions, StateCodes.GetConstant(65068) != 0, StateCodes.GetConstant(65072) != 0, MessageIcons.Value)));
			}
			// Only reachable when the chosen branch or the starting array yields null; in that
			// case nothing is pushed.
			if (elementIds == null)
			{
				return (Result)StateCodes.GetConstant(65076);
			}
			// Each flag's current value is saved before it is changed, so the finally block can
			// put back exactly what was there.
			bool originalFirstFlag = Aurora.Call(RampDeck.Invoke());
			StateHolder242.Call(RampDeck.Invoke(), StateCodes.GetConstant(65080) != 0);
			bool originalSecondFlag = ConstantHolder038.Call(RampDeck.Invoke());
			Holder0732.Call(RampDeck.Invoke(), StateCodes.GetConstant(65084) != 0);
			try
			{
				// All parameter writes happen in one transaction named after the command.
				ConnectorFilters.RunInTransaction(document, CommandName, delegate
				{
					ParameterPushApplication.PushParameters(document, elementIds, exportOptions);
				});
			}
			finally
			{
				StateHolder242.Call(RampDeck.Invoke(), originalFirstFlag);
				Holder0732.Call(RampDeck.Invoke(), originalSecondFlag);
			}
			return (Result)StateCodes.GetConstant(65088);
		}
	}
}
