/*
 * Defines two manual-transaction ribbon commands on CommandBase2 and a set of element and curve
 * extension helpers. The placement command's Execute follows a call chain from the command data to
 * a document value and resets clash highlights there before returning a constant result code. The
 * configuration command's Execute passes the same chain's value to another call. Both commands
 * expose static, settable hooks held in static fields, so a value assigned once is seen by every
 * instance.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.HangerPlacement;
using System;
using System.Collections.Generic;
using System.IO;
using DialogResult = System.Windows.Forms.DialogResult;

namespace alleBex
{
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed class HangerPlacementCommand : CommandBase2
	{
		/// <summary>
		/// Backing store for HelpLinkUrl despite its name. It stays null until something assigns
		/// the property.
		/// </summary>
		private static string FilterIndex;

		public HangerPlacementCommand()
			: base()
		{
		}

		protected override bool IsEnabled => StateCodes.GetConstant(39204) != 0;

		protected override string ButtonText => SingletonHolder0244.Get();

		public override string ToolTip => InstanceHolder0792.Get();

		/// <summary>
		/// The new modifier hides any inherited member of the same name. Code that reaches this
		/// command through a base-typed reference will not see this property.
		/// </summary>
		internal new static string? HelpLinkUrl
		{
			get
			{
				return HangerPlacementCommand.FilterIndex;
			}
			set
			{
				HangerPlacementCommand.FilterIndex = value;
			}
		}

		protected override string LongDescription => SharedInstanceHolder24.Get();

		public override Stream IconResource
		{
			get
			{
				return ResourceLoader2.OpenStream(IconResourceNames.Get(), ResourceStrings.GetString(180752));
			}
		}

		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// The second argument is true only when the looked-up constant is nonzero.
			ClashHighlighting.ResetClashHighlights(InstanceHolder11212.Invoke(SelfHolder063.Invoke(SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData)))), StateCodes.GetConstant(39208) != 0);
			// If the reset returns normally, the command reports this fixed code, not one derived
			// from the reset.
			return (Result)StateCodes.GetConstant(39212);
		}
	}

	internal static class RevitExtensions
	{
		/// <summary>
		/// These are compile-time constants, so their values are copied into each calling assembly.
		/// Changing one requires recompiling those callers.
		/// </summary>
		internal const double ClearanceRatio = 1 / 6.0;

		public const double ShiftRatio = 1 / 6.0;

		public const double ThirdRatio = 1 / 3.0;

		public const double SlopeRatio = 1 / 6.0;

		public const double EighthRatio = 1 / 8.0;

		public const double FallRatio = 1 / 3.0;

		internal static bool IsHangerInstance(this Element element)
		{
			FamilyInstance familyInstance = element as FamilyInstance;
			// Only family instances are examined. Their structural type is compared as an integer
			// against a looked-up constant.
			if (familyInstance != null)
			{
				return (int)ConnectorFilters.GetStructuralType((Element)familyInstance) == StateCodes.GetConstant(39216);
			}
			// Any element that is not a FamilyInstance gets this fixed answer without its contents
			// being inspected.
			return StateCodes.GetConstant(39220) != 0;
		}

		internal static IList<XYZ> GetCurvePoints(this Curve element)
		{
			// Delegates straight to the helper and adds no filtering or copying of its own.
			return SelfInstanceHolder021.Invoke(element);
		}
	}

	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class HangerConfigurationCommand : CommandBase2
	{
		/// <summary>
		/// All four static hooks start out null and are shared across instances. Callers must
		/// assign them before use or check them for null.
		/// </summary>
		private static Func<string> ToolTipText;

		private static string helpLinkUrl;

		private static Func<Document, DialogResult> openHangerFamiliesConfiguration;

		private static Func<Document, HangerFamiliesConfigurationDataBase> getHangerFamiliesConfigurationData;

		public HangerConfigurationCommand()
			: base()
		{
		}

		protected override string ButtonText => SingletonHolder02710.Get();

		internal new static Func<string?>? GetToolTipText
		{
			get
			{
				return HangerConfigurationCommand.ToolTipText;
			}
			set
			{
				HangerConfigurationCommand.ToolTipText = value;
			}
		}

		public override string ToolTip => SharedHolder006.Invoke(SlotHolder343.Get());

		internal new static string? HelpLinkUrl
		{
			get
			{
				return HangerConfigurationCommand.helpLinkUrl;
			}
			set
			{
				HangerConfigurationCommand.helpLinkUrl = value;
			}
		}

		protected override string LongDescription => AvailabilityClassSource.Get();

		public override Stream IconResource
		{
			get
			{
				return ResourceLoader2.OpenStream(IconResourceNames.Get(), ResourceStrings.GetString(180809));
			}
		}

		/// <summary>
		/// The hook maps a Document to the dialog's result and can be replaced at any time through
		/// this setter.
		/// </summary>
		internal new static Func<Document, DialogResult>? OpenHangerFamiliesConfiguration
		{
			get
			{
				return HangerConfigurationCommand.openHangerFamiliesConfiguration;
			}
			set
			{
				HangerConfigurationCommand.openHangerFamiliesConfiguration = value;
			}
		}

		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Uses the same command-data-to-document chain as the placement command, so both
			// commands act on the same value.
			InstanceHolder0034.Invoke(SingletonHolder0411.Get(), SelfHolder063.Invoke(SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData))));
			return (Result)StateCodes.GetConstant(39224);
		}

		/// <summary>
		/// The getter's nullable return type means a caller may receive no configuration data even
		/// when a hook has been assigned.
		/// </summary>
		internal new static Func<Document, HangerFamiliesConfigurationDataBase?>? GetHangerFamiliesConfigurationData
		{
			get
			{
				return HangerConfigurationCommand.getHangerFamiliesConfigurationData;
			}
			set
			{
				HangerConfigurationCommand.getHangerFamiliesConfigurationData = value;
			}
		}
	}
}
