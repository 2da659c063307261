/*
 * Holds the serializable settings for hanger placement in two abstract types: configuration data
 * that carries clash-display options and hands out profiles, and a profile that carries placement,
 * strut-tier, rod and collision-adjustment values. Subclasses of the data type supply the profile
 * array, and subclasses of the profile supply the hanger content selection. The data type
 * overrides its base's field-name and default-configuration members, the latter read as text from
 * a resource stream. A profile turns its family symbol reference into a FamilySymbol for a given
 * Document on request.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.HangerPlacement
{
	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class HangerFamiliesConfigurationDataBase : ConfigurationDataBase
	{
		/// <summary>
		/// Each concrete configuration supplies its own profiles here, because the base class keeps
		/// no profile collection of its own.
		/// </summary>
		internal abstract HangerFamiliesConfigurationProfileBase[] GetProfiles();

		public string ClashHighlightColor { get; set; } = ImageCache.Get(InstanceHolder0886.Get());

		public string ClashView3dName { get; set; } = ResourceStrings.GetString(21535);

		protected HangerFamiliesConfigurationDataBase()
			: base()
		{
		}

		internal override string RevitFieldName => ResourceStrings.GetString(181044);

		/// <summary>
		/// The property body runs on every read, so each access opens the resource stream and reads
		/// it to the end again.
		/// </summary>
		internal override string DefaultConfigurationData => ResourceLoader2.ReadToEnd(ResourceLoader2.OpenStream(IconResourceNames.Get(), ResourceStrings.GetString(181099)));
	}

	[Serializable]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class HangerFamiliesConfigurationProfileBase
	{
		public abstract HangerContentSelection HangerContent { get; set; }

		protected HangerFamiliesConfigurationProfileBase()
		{
		}

		public string Name { get; set; }

		public string HangerFamilySymbolId { get; set; }

		internal FamilySymbol FindFamilySymbol(Document document)
		{
			// The null-coalescing fallback passes an empty string instead of null to the lookup
			// when the profile yields no reference. The lookup result is then cast to
			// FamilySymbol.
			return ObjectAsFamilySymbolCaster.AsFamilySymbol(OnyxMonitor.Invoke(document, SingletonHolder0775.Get(this) ?? ""));
		}

		/// <summary>
		/// Defaults initialised from StateCodes are evaluated when each profile is constructed.
		/// Properties without an initializer start at their type's default (false, 0.0 or the
		/// enum's zero value).
		/// </summary>
		public bool AutoDetectHangerType { get; set; } = StateCodes.GetConstant(39280) != 0;

		public TrapezeHangerAttachment RodHangerAttachment { get; set; }

		public HardwareSize HangerHardwareSize { get; set; }

		public double Spacing { get; set; } = StateCodes.GetDouble(39284);

		public double EndDistance { get; set; } = StateCodes.GetDouble(39292);

		public double UnionDistance { get; set; } = StateCodes.GetDouble(39300);

		public bool AlignHangerToBottomOfInsulation { get; set; }

		public double BeamOffsetDistance { get; set; } = StateCodes.GetDouble(39308);

		public bool UseBeamClampForBeamOffset { get; set; }

		/// <summary>
		/// Each of the four tiers gets its own StrutTierData instance, so editing one tier never
		/// changes another unless a setter assigns a shared object.
		/// </summary>
		public StrutTierData StrutTier1 { get; set; } = new StrutTierData();

		public StrutTierData StrutTier2 { get; set; } = new StrutTierData();

		public StrutTierData StrutTier3 { get; set; } = new StrutTierData();

		public StrutTierData StrutTier4 { get; set; } = new StrutTierData();

		public double StrutWidthRounding { get; set; } = StateCodes.GetDouble(39316);

		public double RodGapDistance { get; set; } = StateCodes.GetDouble(39324);

		public RodCenterOption CenterRodMode { get; set; }

		public double CenterRodMinimumWidth { get; set; }

		public bool HighlightCollisions { get; set; }

		public bool CollisionAdjustmentEnabled { get; set; }

		public CollisionAdjustments CollisionAdjustmentOption { get; set; }

		public double CollisionDetectionTolerance { get; set; }

		public double CollisionAdjustmentMovementInterval { get; set; } = StateCodes.GetDouble(39332);

		public double CollisionAdjustmentMovementMaximum { get; set; } = StateCodes.GetDouble(39340);

		public double CollisionAdjustmentStretchInterval { get; set; } = StateCodes.GetDouble(39348);

		public double CollisionAdjustmentStretchMaximum { get; set; } = StateCodes.GetDouble(39356);

		public double CollisionAdjustmentMaximumStrutLength { get; set; } = StateCodes.GetDouble(39364);

		public bool CollisionOverrideFromEnd { get; set; }
	}
}
