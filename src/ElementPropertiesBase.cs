/*
 * Base for panels that show computed properties of the current Revit selection in a DevExpress
 * vertical grid, and that refuse to run when the selection is too large or processing takes too
 * long. SetSelection stores the new element ids, resets the execution state and calls the
 * subclass's ExecuteProcessing only if CheckExecutionLimit lets it through. TryExecute then
 * reports GetProcessedCount and the elapsed time and always tidies the grid. Two SessionProperty
 * limits and a dictionary of section expansion states are static, so every panel instance shares
 * them. The limitation button re-submits the stored selection through SetSelection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
namespace alleBex
{
	internal abstract class ElementPropertiesBase : ButtonInfo
	{
		/// <summary>
		/// Maximum selection size; a value of 0 turns the size check in CheckExecutionLimit off.
		/// </summary>
		private static readonly SessionProperty<int> elementLimit;

		/// <summary>
		/// Timeout in seconds used by UpdateExecutionState; 0 falls back to a fixed constant.
		/// </summary>
		private static readonly SessionProperty<int> timeoutSeconds;

		private ICollection<ElementId> selectedElementIds;

		private Stopwatch stopwatch;

		private double timeLimit;

		private static bool ignoreLimitations;

		/// <summary>
		/// Keyed by GetSectionKey, so a section's expanded state carries over between instances and
		/// grids.
		/// </summary>
		private static readonly Dictionary<string, bool> sectionExpansionSettings;

		internal static SessionProperty<int> ProcessingElementLimit => elementLimit;

		internal static SessionProperty<int> ProcessingTimeoutSeconds => timeoutSeconds;

		protected internal ICollection<ElementId> SelectedElementIds
		{
			get
			{
				return selectedElementIds;
			}
			set
			{
				selectedElementIds = value;
			}
		}

		internal Stopwatch Stopwatch
		{
			get
			{
				return stopwatch;
			}
			set
			{
				stopwatch = value;
			}
		}

		internal double TimeLimit
		{
			get
			{
				return timeLimit;
			}
			set
			{
				timeLimit = value;
			}
		}

		protected internal VGridControl PropertiesGridControl { get; set; }

		protected internal LabelControl SelectionLabelControl { get; set; }

		protected internal PanelControl ExecutionLimitationsReachedPanelControl { get; set; }

		protected internal LabelControl ExecutionLimitationsReachedLabelControl { get; set; }

		protected internal SimpleButton ExecuteWithoutLimitationSimpleButton { get; set; }

		internal static bool IgnoreLimitations
		{
			get
			{
				return ignoreLimitations;
			}
			set
			{
				ignoreLimitations = value;
			}
		}

		protected abstract void ExecuteProcessing();

		protected abstract int GetProcessedCount();

		protected ElementPropertiesBase()
		{
		}

		/// <summary>
		/// Both limits take their default value lazily from ExecutionLimits.Default, through the
		/// Func passed as the last argument.
		/// </summary>
		static ElementPropertiesBase()
		{
			elementLimit = new SessionProperty<int>(ResourceStrings.GetString(115842), StateCodes.GetConstant(24200) != 0, StateCodes.GetConstant(24204) != 0, null, new Func<int>(ExecutionLimits.Default.GetElementLimit));
			timeoutSeconds = new SessionProperty<int>(ResourceStrings.GetString(115915), StateCodes.GetConstant(24208) != 0, StateCodes.GetConstant(24212) != 0, null, new Func<int>(ExecutionLimits.Default.GetTimeoutSeconds));
			sectionExpansionSettings = LilacHarbor.Invoke();
		}

		protected void InitializeControls()
		{
			InstanceHolder0644.Invoke(this, TypeHolder124.Invoke());
			InstanceHolder0211.Invoke(this, Estuary3.Invoke());
			Tag16.Call(TranslationCatalog.Invoke(this), "");
			Tag16.Call(ButtonGetter.Invoke(this), TemplateRenderer.Invoke());
			Tag16.Call(InstanceHolder0806.Invoke(this), Holder0332.Invoke(Holder0214.Invoke(), InstanceHolder562.Invoke().Value));
			CheckedSetter.Call(ConstantHolder121.Invoke(this), StateCodes.GetConstant(24124) != 0);
			ColorPalette4.Call(ConstantHolder872.Invoke(this), StateCodes.GetConstant(24128) != 0);
			StaticHolder1153.Call(SingletonHolder1238.Call(ConstantHolder872.Invoke(this)), StateCodes.GetConstant(24132));
			VGridControl propertiesGridControl = ConstantHolder872.Invoke(this);
			// One delegate is created the first time and stored in HandlerCache, so every instance
			// attaches the same AdjustRecordWidth instance.
			EventHandler eventHandler = HandlerCache.Handler;
			if (eventHandler == null)
			{
				eventHandler = new EventHandler(AdjustRecordWidth);
				HandlerCache.Handler = eventHandler;
			}
			InstanceHolder944.Call(propertiesGridControl, eventHandler);
			SingletonHolder59.Call(ConstantHolder872.Invoke(this), new RowChangedEventHandler(OnRowChanged));
			SharedTag.Call(ButtonGetter.Invoke(this), new EventHandler(OnExecuteWithoutLimitationClick));
		}

		/// <summary>
		/// Static, so it works on whichever grid raised the event and also serves the direct call
		/// in TryExecute.
		/// </summary>
		private static void AdjustRecordWidth(object sender, EventArgs _)
		{
			VGridControl propertiesGridControl = VGridControlCaster.CastToVGridControl(sender);
			// Starts from the grid's width, minus a second measure and a fixed margin; the
			// scrollbar width is taken off afterwards.
			int width = ConstantHolder027.Call(propertiesGridControl) - SelfInstanceHolder0092.Call(propertiesGridControl) - StateCodes.GetConstant(24136);
			int scrollWidth;
			// With no scrollbar reported, a constant width is used instead of the measured one.
			if (!Holder41.Call(ScrollInfoReader.Call(GridViewInfoReader.Call(propertiesGridControl))))
			{
				scrollWidth = StateCodes.GetConstant(24140);
			}
			else
			{
				scrollWidth = EbonyRipple.Call(NetworkMonitor.Call(ScrollInfoReader.Call(GridViewInfoReader.Call(propertiesGridControl))));
			}
			InstanceHolder1145.Call(propertiesGridControl, width - scrollWidth);
		}

		/// <summary>
		/// The enabled branch computes a timeout and stores it; both branches then set the two
		/// controls' flags from canExecute, the second by comparing canExecute as 0 or 1 against a
		/// constant.
		/// </summary>
		private void UpdateExecutionState(bool canExecute)
		{
			if (!canExecute)
			{
				StaticHolder126.Call(StaticHolder0064.Call(ConstantHolder872.Invoke(this)));
				StateHolder020.Call(InstanceHolder125.Invoke(this));
			}
			else
			{
				SelfHolder0093.Call(InstanceHolder125.Invoke(this));
				MeadowHolder.Call(InstanceHolder125.Invoke(this));
				int seconds;
				// Example: a stored timeout of 30 gives 30 seconds, unless SlotHolder502 reports
				// true; a stored value of 0 always falls back to the constant.
				if (!SlotHolder502.Invoke() && InstanceHolder0974.Invoke().Value != 0)
				{
					seconds = InstanceHolder0974.Invoke().Value;
				}
				else
				{
					seconds = StateCodes.GetConstant(24144);
				}
				TimeSpan timeout = Glacier.Invoke(seconds);
				StaticHolder0805.Invoke(this, SelfHolder0572.Invoke(ref timeout));
			}
			CheckedSetter.Call(ConstantHolder872.Invoke(this), canExecute);
			CheckedSetter.Call(ConstantHolder121.Invoke(this), (canExecute ? 1 : 0) == StateCodes.GetConstant(24148));
		}

		/// <summary>
		/// SequenceEqual is order-sensitive, so the same ids in another order count as a new
		/// selection.
		/// </summary>
		public void SetSelection(ICollection<ElementId> selectedElementIds)
		{
			if (!SlotHolder502.Invoke() && SingletonHolder1169.Invoke(this).SequenceEqual(selectedElementIds))
			{
				return;
			}
			InstanceHolder0644.Invoke(this, selectedElementIds);
			UpdateExecutionState(StateCodes.GetConstant(24152) != 0);
			Tag16.Call(TranslationCatalog.Invoke(this), "");
			// Processing runs only when the size check returns false; on true, CheckExecutionLimit
			// has already updated the execution state itself.
			if (!CheckExecutionLimit())
			{
				ExecuteProcessing();
			}
		}

		/// <summary>
		/// Exceptions from building the message are passed to onExceptionCatched, or swallowed when
		/// it is null; the finally block runs either way.
		/// </summary>
		public void TryExecute(Action<Exception> onExceptionCatched)
		{
			try
			{
				Tag16.Call(TranslationCatalog.Invoke(this), Holder0332.Invoke(ProcessingMessageTemplate.Invoke(), GetProcessedCount()));
			}
			catch (Exception exception)
			{
				if (onExceptionCatched != null)
				{
					SheetHolder062.Call(onExceptionCatched, exception);
				}
			}
			finally
			{
				AdjustRecordWidth(ConstantHolder872.Invoke(this), EventArgs.Empty);
				StateHolder020.Call(InstanceHolder125.Invoke(this));
				InstanceHolder612.Invoke(StateCodes.GetConstant(24156) != 0);
				// The final text combines the selection count with the elapsed time formatted by
				// ControlBindings.FormatElapsed.
				EnablementBinder.Call(TranslationCatalog.Invoke(this), Holder1053.Invoke(Holder0332.Invoke(SelfInstanceHolder087.Invoke(), FjordHolder3.Call(SingletonHolder1169.Invoke(this))), ResourceStrings.GetString(1847), ControlBindings.FormatElapsed(InstanceHolder125.Invoke(this))));
			}
		}

		/// <summary>
		/// document is assigned in every case; with a non-empty selection the result is simply
		/// whether an active document exists.
		/// </summary>
		protected bool TryGetDocument(out Document document)
		{
			VGridRows rows = StaticHolder0064.Call(ConstantHolder872.Invoke(this));
			if (rows != null)
			{
				StaticHolder126.Invoke(rows);
			}
			document = ActiveDocumentContext.ActiveDocument;
			if (SingletonHolder1169.Invoke(this).Any())
			{
				return document != null;
			}
			return StateCodes.GetConstant(24160) != 0;
		}

		/// <summary>
		/// Example: with a limit of 500, a selection of 600 takes the first branch, while 400 or a
		/// limit of 0 goes straight to the last return.
		/// </summary>
		public bool CheckExecutionLimit()
		{
			if (!SlotHolder502.Invoke() && InstanceHolder562.Invoke().Value != 0 && FjordHolder3.Call(SingletonHolder1169.Invoke(this)) > InstanceHolder562.Invoke().Value)
			{
				UpdateExecutionState(StateCodes.GetConstant(24164) != 0);
				return StateCodes.GetConstant(24168) != 0;
			}
			return StateCodes.GetConstant(24172) != 0;
		}

		/// <summary>
		/// Compares a value read from the object returned by InstanceHolder125 with the one
		/// returned by SingletonHolder0414 and updates the execution state when it is greater.
		/// </summary>
		public bool CheckTimeLimit()
		{
			if (ConstantHolder063.Call(InstanceHolder125.Invoke(this)) > SingletonHolder0414.Invoke(this))
			{
				UpdateExecutionState(StateCodes.GetConstant(24176) != 0);
				return StateCodes.GetConstant(24180) != 0;
			}
			return StateCodes.GetConstant(24184) != 0;
		}

		internal static Dictionary<string, bool> SectionExpansionSettings => sectionExpansionSettings;

		/// <summary>
		/// A grid with no parent contributes null as the name part of the key.
		/// </summary>
		private string GetSectionKey(CategoryRow categoryRow)
		{
			System.Windows.Forms.Control parent = StaticHolder127.Call(ConstantHolder872.Invoke(this));
			string parentName;
			if (parent == null)
			{
				parentName = null;
			}
			else
			{
				parentName = InstanceHolder0885.Call(SingletonHolder0117.Invoke(parent));
			}
			return Holder1053.Invoke(parentName, ResourceStrings.GetString(1844), StaticHolder0035.Call(StaticHolder0964.Call(categoryRow)));
		}

		protected void ApplySectionExpansion(CategoryRow categoryRow)
		{
			// GetOrCreate supplies a constant default and stores it for keys not seen before.
			InstanceHolder09510.Call(categoryRow, Sequences.GetOrCreate<string, bool>(StateHolder842.Invoke(), GetSectionKey(categoryRow), StateCodes.GetConstant(24188) != 0));
		}

		private void OnRowChanged(object sender, RowChangedEventArgs e)
		{
			// Only changes of one kind, to rows that pass RowOwnershipCheck against this grid, are
			// written back to the shared dictionary.
			if ((int)SingletonHolder0402.Call(e) == StateCodes.GetConstant(24192) && RowOwnershipCheck.Call(VGridControlCaster.CastToVGridControl(sender), MessageBroker.Call(e)))
			{
				SelfInstanceHolder025.Call(StateHolder842.Invoke(), GetSectionKey(CategoryRowConverter.CastToCategoryRow(MessageBroker.Call(e))), SelfInstanceHolder1233.Call(MessageBroker.Call(e)));
			}
		}

		private void OnExecuteWithoutLimitationClick(object sender, EventArgs _)
		{
			InstanceHolder612.Invoke(StateCodes.GetConstant(24196) != 0);
			// The same selection gets past SetSelection's early return only while SlotHolder502
			// reports true; otherwise SequenceEqual matches and nothing runs.
			SetSelection(SingletonHolder1169.Invoke(this));
		}

		[Serializable]
		internal sealed class ExecutionLimits
		{
			/// <summary>
			/// Shared instance whose getters feed the SessionProperty defaults in the static
			/// constructor.
			/// </summary>
			public static readonly ExecutionLimits Default = ExecutionLimitsFactory.Invoke();

			internal int GetElementLimit()
			{
				return InstanceHolder11211.Invoke(AudioMixer.Invoke());
			}

			internal int GetTimeoutSeconds()
			{
				return StaticHolder1073.Invoke(AudioMixer.Invoke());
			}
		}

		/// <summary>
		/// Holds the single shared width-adjustment handler for all instances.
		/// </summary>
		private static class HandlerCache
		{
			public static EventHandler Handler;
		}
	}
}
