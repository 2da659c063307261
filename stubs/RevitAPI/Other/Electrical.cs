// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Electrical
{
	public enum ElectricalSystemType
	{
		UndefinedSystemType = 0,
		Data = 1,
		PowerCircuit = 2
	}

	/// <summary>A conduit: a line of a conduit type between two end connectors.</summary>
	public class Conduit : MEPCurve
	{
		internal Conduit() { }

		public static Conduit Create(Document document, ElementId conduitType, XYZ startPoint, XYZ endPoint, ElementId level)
		{
			var conduit = new Conduit();
			conduit.AddParameter(BuiltInParameter.RBS_CONDUIT_DIAMETER_PARAM, StorageType.Double, 0.0);
			conduit.AddParameter(BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM, StorageType.Double, 0.0);
			conduit.Init(document, conduitType, Line.CreateBound(startPoint, endPoint), level, Domain.DomainCableTrayConduit, BuiltInCategory.OST_Conduit);
			return conduit;
		}

		internal override Parameter SizeParameter(BuiltInParameter parameterId) =>
			get_Parameter(parameterId == BuiltInParameter.RBS_CURVE_DIAMETER_PARAM ? BuiltInParameter.RBS_CONDUIT_DIAMETER_PARAM : parameterId);
	}

	public class ConduitType : MEPCurveType
	{
		internal ConduitType() { }
	}

	/// <summary>A cable tray: a line of a cable tray type between two end connectors.</summary>
	public class CableTray : MEPCurve
	{
		internal CableTray() { }

		public static CableTray Create(Document document, ElementId cableTrayType, XYZ startPoint, XYZ endPoint, ElementId level)
		{
			var tray = new CableTray();
			tray.AddParameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM, StorageType.Double, 0.0);
			tray.AddParameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM, StorageType.Double, 0.0);
			tray.Init(document, cableTrayType, Line.CreateBound(startPoint, endPoint), level, Domain.DomainCableTrayConduit, BuiltInCategory.OST_CableTray);
			return tray;
		}

		internal override Parameter SizeParameter(BuiltInParameter parameterId)
		{
			switch (parameterId)
			{
				case BuiltInParameter.RBS_CURVE_WIDTH_PARAM:
					return get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM);
				case BuiltInParameter.RBS_CURVE_HEIGHT_PARAM:
					return get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM);
				default:
					return get_Parameter(parameterId);
			}
		}
	}

	public class CableTrayType : MEPCurveType
	{
		internal CableTrayType() { }
	}

	/// <summary>One size of a conduit standard.</summary>
	public class ConduitSize
	{
		public ConduitSize(double nominalDiameter, double innerDiameter, double outerDiameter, double bendRadius, bool usedInSizeLists, bool usedInSizing)
		{
			NominalDiameter = nominalDiameter;
			InnerDiameter = innerDiameter;
			OuterDiameter = outerDiameter;
			BendRadius = bendRadius;
			UsedInSizeLists = usedInSizeLists;
			UsedInSizing = usedInSizing;
		}

		public double NominalDiameter { get; }
		public double InnerDiameter { get; }
		public double OuterDiameter { get; }
		public double BendRadius { get; }
		public bool UsedInSizeLists { get; }
		public bool UsedInSizing { get; }
	}

	/// <summary>The sizes of one conduit standard, in the order of their nominal diameters.</summary>
	public class ConduitSizes : IEnumerable<ConduitSize>
	{
		private readonly List<ConduitSize> sizes = new List<ConduitSize>();

		internal ConduitSizes() { }

		public int Count => sizes.Count;

		internal void Add(ConduitSize size)
		{
			sizes.RemoveAll(s => Math.Abs(s.NominalDiameter - size.NominalDiameter) < 1e-9);
			sizes.Add(size);
			sizes.Sort((a, b) => a.NominalDiameter.CompareTo(b.NominalDiameter));
		}

		internal void Remove(double nominalDiameter) => sizes.RemoveAll(s => Math.Abs(s.NominalDiameter - nominalDiameter) < 1e-9);

		public IEnumerator<ConduitSize> GetEnumerator() => sizes.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A document's conduit standards with their sizes.</summary>
	public class ConduitSizeSettings : Element, IEnumerable<KeyValuePair<string, ConduitSizes>>
	{
		private readonly SortedDictionary<string, ConduitSizes> standards = new SortedDictionary<string, ConduitSizes>();

		internal ConduitSizeSettings() { }

		public static ConduitSizeSettings GetConduitSizeSettings(Document document) =>
			document.Elements.OfType<ConduitSizeSettings>().FirstOrDefault() ?? document.AddElement(new ConduitSizeSettings());

		public int Count => standards.Count;

		public bool AddSize(string standardName, ConduitSize conduitSize)
		{
			if (!standards.TryGetValue(standardName, out var sizes))
				standards[standardName] = sizes = new ConduitSizes();
			sizes.Add(conduitSize);
			return true;
		}

		public bool RemoveSize(string standardName, double nominalDiameter)
		{
			if (!standards.TryGetValue(standardName, out var sizes))
				return false;
			sizes.Remove(nominalDiameter);
			return true;
		}

		public IEnumerator<KeyValuePair<string, ConduitSizes>> GetEnumerator() => standards.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A distribution system type (voltage, phases) of a document.</summary>
	public class DistributionSysType : ElementType
	{
		internal DistributionSysType() { }
	}

	public class DistributionSysTypeSet : IEnumerable
	{
		private readonly List<DistributionSysType> items;

		internal DistributionSysTypeSet(IEnumerable<DistributionSysType> items)
		{
			this.items = items.ToList();
		}

		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	/// <summary>A load classification of the document's electrical loads.</summary>
	public class ElectricalLoadClassification : Element
	{
		internal ElectricalLoadClassification() { }

		public static ElectricalLoadClassification Create(Document document, string name) =>
			document.AddElement(new ElectricalLoadClassification { Name = name });
	}

	/// <summary>A document's electrical settings.</summary>
	public class ElectricalSetting : Element
	{
		internal ElectricalSetting() { }

		public static ElectricalSetting GetElectricalSettings(Document document) =>
			document.Elements.OfType<ElectricalSetting>().FirstOrDefault() ?? document.AddElement(new ElectricalSetting());

		public DistributionSysTypeSet DistributionSysTypes => new DistributionSysTypeSet(Document.Elements.OfType<DistributionSysType>());
	}
}
