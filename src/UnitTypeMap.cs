/*
 * Wraps a Revit ForgeTypeId in an immutable value type and exposes a fixed set of named instances.
 * Each named instance is built once, from a spec getter through
 * ForgeTypeUnitConverter.ConvertUnit, when the type is first used. The static constructor also
 * fills a table that pairs seven instances with a StorageType and an ItemGroup, reachable through
 * the private TypeDefaultsMapping property. Instance members read the wrapped id through
 * RevitUnitAccessor on a local copy and hand it to helpers for text, hashing and the unitless
 * test. Equals and GetHashCode both work from that id, and default(UnitTypeMap) carries a null id.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex
{
	/// <summary>
	/// Holds one reference field, so copying an instance is cheap and every copy points at the same
	/// id object.
	/// </summary>
	public readonly struct UnitTypeMap
	{
		/// <summary>
		/// Static field initializers run before this body no matter where they sit in the text, so
		/// every named instance already exists when the table is filled.
		/// </summary>
		static UnitTypeMap()
		{
			// The array length and every slot index come from StateCodes. A slot that is never
			// assigned keeps default values: a null id, default(StorageType) and the zero
			// ItemGroup. An index outside the array throws here, the type then fails to
			// initialize, and every later use throws TypeInitializationException.
			ValueTuple<UnitTypeMap, StorageType, ItemGroup>[] mapping = ParameterKeyTupleArrayFactory.CreateArray(StateCodes.Get(87436));
			// Each row ties one instance to a StorageType cast from a state code and to one
			// ItemGroup, with groups running A through G in row order.
			mapping[StateCodes.Get(87440)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(Keel.Get(), (StorageType)StateCodes.Get(87444), ItemGroup.GroupA);
			mapping[StateCodes.Get(87448)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(DefaultSpecB.Get(), (StorageType)StateCodes.Get(87452), ItemGroup.GroupB);
			mapping[StateCodes.Get(87456)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(DefaultSpecC.Get(), (StorageType)StateCodes.Get(87460), ItemGroup.GroupC);
			mapping[StateCodes.Get(87464)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(DefaultSpecD.Get(), (StorageType)StateCodes.Get(87468), ItemGroup.GroupD);
			mapping[StateCodes.Get(87472)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(DefaultSpecE.Get(), (StorageType)StateCodes.Get(87476), ItemGroup.GroupE);
			mapping[StateCodes.Get(87480)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(DefaultSpecF.Get(), (StorageType)StateCodes.Get(87484), ItemGroup.GroupF);
			mapping[StateCodes.Get(87488)] = new ValueTuple<UnitTypeMap, StorageType, ItemGroup>(DefaultSpecG.Get(), (StorageType)StateCodes.Get(87492), ItemGroup.GroupG);
			// The field is assigned only after all seven rows are written.
			typeDefaultsMapping = mapping;
		}

		private static ValueTuple<UnitTypeMap, StorageType, ItemGroup>[] TypeDefaultsMapping
		{
			get
			{
				return typeDefaultsMapping;
			}
		}

		public ForgeTypeId RevitUnit
		{
			get
			{
				return revitUnit;
			}
		}

		/// <summary>
		/// Private, so outside code gets instances only through FromForgeTypeId or the named
		/// properties. A null id is accepted and gives a value equal to Default.
		/// </summary>
		private UnitTypeMap(ForgeTypeId forgeTypeId)
		{
			this.revitUnit = forgeTypeId;
		}

		public static UnitTypeMap FromForgeTypeId(ForgeTypeId forgeTypeId)
		{
			return new UnitTypeMap(forgeTypeId);
		}

		/// <summary>
		/// Inverse of FromForgeTypeId. The struct arrives by value, so passing it by ref exposes
		/// only this copy.
		/// </summary>
		public static ForgeTypeId ToForgeTypeId(UnitTypeMap unitTypeMap)
		{
			return RevitUnitAccessor.Get(ref unitTypeMap);
		}

		/// <summary>
		/// The named properties return cached fields, so repeated reads give equal values that hold
		/// the same id reference.
		/// </summary>
		public static UnitTypeMap AirFlow
		{
			get
			{
				return airFlow;
			}
		}

		public static UnitTypeMap Angle
		{
			get
			{
				return angle;
			}
		}

		public static UnitTypeMap Area
		{
			get
			{
				return area;
			}
		}

		public static UnitTypeMap CableTraySize
		{
			get
			{
				return cableTraySize;
			}
		}

		public static UnitTypeMap ConduitSize
		{
			get
			{
				return conduitSize;
			}
		}

		public static UnitTypeMap Currency
		{
			get
			{
				return currency;
			}
		}

		public static UnitTypeMap DuctInsulationThickness
		{
			get
			{
				return ductInsulationThickness;
			}
		}

		public static UnitTypeMap DuctLiningThickness
		{
			get
			{
				return ductLiningThickness;
			}
		}

		public static UnitTypeMap DuctSize
		{
			get
			{
				return ductSize;
			}
		}

		public static UnitTypeMap ElectricalCurrent
		{
			get
			{
				return electricalCurrent;
			}
		}

		public static UnitTypeMap ElectricalPower
		{
			get
			{
				return electricalPower;
			}
		}

		public static UnitTypeMap HvacPressure
		{
			get
			{
				return hvacPressure;
			}
		}

		public static UnitTypeMap Length
		{
			get
			{
				return length;
			}
		}

		public static UnitTypeMap Mass
		{
			get
			{
				return mass;
			}
		}

		public static UnitTypeMap MassDensity
		{
			get
			{
				return massDensity;
			}
		}

		public static UnitTypeMap Number
		{
			get
			{
				return number;
			}
		}

		public static UnitTypeMap PipeDimension
		{
			get
			{
				return pipeDimension;
			}
		}

		public static UnitTypeMap PipeInsulationThickness
		{
			get
			{
				return pipeInsulationThickness;
			}
		}

		public static UnitTypeMap PipePressure
		{
			get
			{
				return pipePressure;
			}
		}

		public static UnitTypeMap PipeSize
		{
			get
			{
				return pipeSize;
			}
		}

		public static UnitTypeMap Rotation
		{
			get
			{
				return rotation;
			}
		}

		public static UnitTypeMap Slope
		{
			get
			{
				return slope;
			}
		}

		public static UnitTypeMap Speed
		{
			get
			{
				return speed;
			}
		}

		public static UnitTypeMap Time
		{
			get
			{
				return time;
			}
		}

		public static UnitTypeMap Volume
		{
			get
			{
				return volume;
			}
		}

		public static UnitTypeMap Wattage
		{
			get
			{
				return wattage;
			}
		}

		public static UnitTypeMap WireSize
		{
			get
			{
				return wireSize;
			}
		}

		public override string ToString()
		{
			// In a readonly struct, this is only a read-only reference and cannot be passed by
			// ref. It is copied to a local first, and IsUnitless and GetHashCode follow the same
			// pattern.
			UnitTypeMap self = this;
			return UnitText.Get(RevitUnitAccessor.Get(ref self));
		}

		public bool IsUnitless
		{
			get
			{
				UnitTypeMap self = this;
				ForgeTypeId unit = RevitUnitAccessor.Get(ref self);
				// A null id is replaced with MessageIcons.DefaultText before the emptiness check,
				// so TypeIdText.Get is never called with null.
				string typeId = (unit != null) ? TypeIdText.Get(unit) : MessageIcons.DefaultText;
				// Only an id with non-empty text reaches the comparison against ReferenceSpec.
				// Empty text goes straight to the fallback result below.
				if (!TextUtilities.IsNullOrEmpty(typeId))
				{
					// The id is read again from the same local copy, so it is the value just
					// tested.
					return (SingletonHolder113.Invoke(RevitUnitAccessor.Get(ref self), ReferenceSpec.Get()) ? 1 : 0) == StateCodes.Get(87420);
				}
				return StateCodes.Get(87424) != 0;
			}
		}

		public override bool Equals(object obj)
		{
			// Unboxing happens only after UnitTypeMapCast.As gives a non-null result. Any other
			// object takes the fallback return at the end.
			if (UnitTypeMapCast.As(obj) != null)
			{
				UnitTypeMap other = (UnitTypeMap)obj;
				// Equality compares the wrapped ids themselves. Keep Equals and GetHashCode in
				// step when changing either.
				return object.Equals(this.revitUnit, other.revitUnit);
			}
			return StateCodes.Get(87428) != 0;
		}

		public override int GetHashCode()
		{
			UnitTypeMap self = this;
			// Hashes the same id that Equals compares, so equal instances hash alike as long as
			// HashProvider agrees with object.Equals on ids.
			return HashProvider.Invoke(RevitUnitAccessor.Get(ref self));
		}

		public static bool IsEqualTo(UnitTypeMap left, UnitTypeMap right)
		{
			// Boxes right and goes through Equals(object), so the same id comparison decides the
			// result.
			return left.Equals(right);
		}

		public static bool IsNotEqualTo(UnitTypeMap left, UnitTypeMap right)
		{
			// Goes through ComparerBridge.AreEqual rather than IsEqualTo, and turns its result
			// into 1 or 0 before comparing it with a state code.
			return (ComparerBridge.AreEqual(left, right) ? 1 : 0) == StateCodes.Get(87432);
		}

		private static readonly ValueTuple<UnitTypeMap, StorageType, ItemGroup>[] typeDefaultsMapping;

		/// <summary>
		/// The only instance state, and null in default(UnitTypeMap).
		/// </summary>
		private readonly ForgeTypeId revitUnit;

		/// <summary>
		/// Each cached instance is built once, in field order, from its spec getter. An exception
		/// from a getter or from ConvertUnit also fails type initialization.
		/// </summary>
		private static readonly UnitTypeMap airFlow = ForgeTypeUnitConverter.ConvertUnit(InstanceHolder0813.Get());

		private static readonly UnitTypeMap angle = ForgeTypeUnitConverter.ConvertUnit(AngleSpec.Get());

		private static readonly UnitTypeMap area = ForgeTypeUnitConverter.ConvertUnit(InstanceHolder54.Get());

		private static readonly UnitTypeMap cableTraySize = ForgeTypeUnitConverter.ConvertUnit(InstanceHolder1033.Get());

		private static readonly UnitTypeMap conduitSize = ForgeTypeUnitConverter.ConvertUnit(ConduitSizeSpec.Get());

		private static readonly UnitTypeMap currency = ForgeTypeUnitConverter.ConvertUnit(Nettle2.Get());

		private static readonly UnitTypeMap ductInsulationThickness = ForgeTypeUnitConverter.ConvertUnit(DuctInsulationThicknessSpec.Get());

		private static readonly UnitTypeMap ductLiningThickness = ForgeTypeUnitConverter.ConvertUnit(InstanceHolder0394.Get());

		private static readonly UnitTypeMap ductSize = ForgeTypeUnitConverter.ConvertUnit(DuctSizeSpec.Get());

		private static readonly UnitTypeMap electricalCurrent = ForgeTypeUnitConverter.ConvertUnit(SingletonHolder1142.Get());

		private static readonly UnitTypeMap electricalPower = ForgeTypeUnitConverter.ConvertUnit(ElectricalPowerSpec.Get());

		private static readonly UnitTypeMap hvacPressure = ForgeTypeUnitConverter.ConvertUnit(HvacPressureSpec.Get());

		private static readonly UnitTypeMap length = ForgeTypeUnitConverter.ConvertUnit(LengthSpec.Get());

		private static readonly UnitTypeMap mass = ForgeTypeUnitConverter.ConvertUnit(MassSpec.Get());

		private static readonly UnitTypeMap massDensity = ForgeTypeUnitConverter.ConvertUnit(MassDensitySpec.Get());

		private static readonly UnitTypeMap number = ForgeTypeUnitConverter.ConvertUnit(NumberSpec.Get());

		private static readonly UnitTypeMap pipeDimension = ForgeTypeUnitConverter.ConvertUnit(PipeDimensionSpec.Get());

		private static readonly UnitTypeMap pipeInsulationThickness = ForgeTypeUnitConverter.ConvertUnit(PipeInsulationThicknessSpec.Get());

		private static readonly UnitTypeMap pipePressure = ForgeTypeUnitConverter.ConvertUnit(PipePressureSpec.Get());

		private static readonly UnitTypeMap pipeSize = ForgeTypeUnitConverter.ConvertUnit(PipeSizeSpec.Get());

		private static readonly UnitTypeMap rotation = ForgeTypeUnitConverter.ConvertUnit(RotationSpec.Get());

		private static readonly UnitTypeMap slope = ForgeTypeUnitConverter.ConvertUnit(SlopeSpec.Get());

		private static readonly UnitTypeMap speed = ForgeTypeUnitConverter.ConvertUnit(InstanceHolder0282.Get());

		private static readonly UnitTypeMap time = ForgeTypeUnitConverter.ConvertUnit(SingletonHolder009.Get());

		private static readonly UnitTypeMap volume = ForgeTypeUnitConverter.ConvertUnit(VolumeSpec.Get());

		private static readonly UnitTypeMap wattage = ForgeTypeUnitConverter.ConvertUnit(WattageSpec.Get());

		private static readonly UnitTypeMap wireSize = ForgeTypeUnitConverter.ConvertUnit(WireSizeSpec.Get());

		/// <summary>
		/// No specification: the default instance, whose id is null.
		/// </summary>
		public static UnitTypeMap Default
		{
			get
			{
				// Created fresh on each read rather than cached, which costs nothing for a struct
				// with one field.
				return default(UnitTypeMap);
			}
		}
	}
}
