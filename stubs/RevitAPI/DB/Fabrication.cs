// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Fabrication;

namespace Autodesk.Revit.DB.Fabrication
{
	public enum FabricationPartCompareType
	{
		Description = 0,
		ManufacturerURL = 1,
		ProductURL = 2
	}
}

namespace Autodesk.Revit.DB
{
	public enum FabricationCustomDataType
	{
		NoType = 0,
		Text = 1,
		Integer = 2,
		Real = 3
	}

	public enum FabricationAncillaryType
	{
		SupportRod = 1
	}

	public enum FabricationAncillaryUsageType
	{
	}

	public class FabricationAncillaryUsage
	{
		public FabricationAncillaryType Type { get; internal set; }
		public FabricationAncillaryUsageType UsageType { get; internal set; }
		public double Length { get; internal set; }
		public double Quantity { get; internal set; }
		public int AncillaryId { get; internal set; }
		public string AncillaryCode { get; internal set; } = string.Empty;
	}

	public class FabricationDimensionDefinition
	{
		internal FabricationDimensionDefinition(string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public class FabricationPartType : ElementType
	{
		internal FabricationPartType() { }
	}

	public class FabricationServiceButton
	{
		internal FabricationServiceButton(string name, int buttonIndex)
		{
			Name = name;
			ButtonIndex = buttonIndex;
		}

		public string Name { get; }
		public int ButtonIndex { get; }
		public string Code { get; internal set; } = string.Empty;
		internal readonly List<string> ConditionNames = new List<string>();
		public int ConditionCount => ConditionNames.Count;
		public string GetConditionName(int condition) => ConditionNames[condition];
		public bool IsStraight { get; internal set; }
		public bool IsAHanger { get; internal set; }
		public bool IsExcluded { get; internal set; }
		/// <summary>The part types the button's conditions make.</summary>
		internal readonly List<ElementId> PartTypeIds = new List<ElementId>();
		public bool ContainsFabricationPartType(FabricationPartType partType) => partType != null && PartTypeIds.Contains(partType.Id);
		public bool IsValid() => true;
	}

	public class FabricationService
	{
		internal readonly List<FabricationServiceButton> Buttons = new List<FabricationServiceButton>();

		internal FabricationService(int serviceId, string name)
		{
			ServiceId = serviceId;
			Name = name;
		}

		public int ServiceId { get; }
		public string Name { get; }
		public int PaletteCount => 1;
		public int GroupCount => PaletteCount;
		public int GetButtonCount(int palette) => Buttons.Count;
		public FabricationServiceButton GetButton(int palette, int index) => Buttons[index];
		public bool IsValid() => true;
	}

	public class FabricationConfiguration
	{
		private readonly Dictionary<int, FabricationCustomDataType> customDataTypes = new Dictionary<int, FabricationCustomDataType>();
		internal readonly List<FabricationService> Services = new List<FabricationService>();

		private static readonly Dictionary<Document, FabricationConfiguration> Configurations = new Dictionary<Document, FabricationConfiguration>();

		public static FabricationConfiguration GetFabricationConfiguration(Document document)
		{
			if (!Configurations.TryGetValue(document, out var configuration))
				Configurations[document] = configuration = new FabricationConfiguration();
			return configuration;
		}

		public IList<FabricationService> GetAllLoadedServices() => Services.ToList();
		public IList<FabricationService> GetAllServices() => Services.ToList();
		public FabricationCustomDataType GetPartCustomDataType(int customId) => customDataTypes.TryGetValue(customId, out var type) ? type : FabricationCustomDataType.NoType;
		internal void SetPartCustomDataType(int customId, FabricationCustomDataType type) => customDataTypes[customId] = type;
		internal readonly List<(int Id, ConnectorDomainType Domain, ConnectorProfileType Profile)> ConnectorDefinitions = new List<(int, ConnectorDomainType, ConnectorProfileType)>();
		/// <summary>The names of the configuration's connectors by id.</summary>
		internal readonly Dictionary<int, string> ConnectorNames = new Dictionary<int, string>();

		public string GetFabricationConnectorName(int fabricationConnectorId) =>
			ConnectorNames.TryGetValue(fabricationConnectorId, out var name) ? name : string.Empty;

		/// <summary>The group names of the configuration's connectors by id.</summary>
		internal readonly Dictionary<int, string> ConnectorGroups = new Dictionary<int, string>();

		public string GetFabricationConnectorGroup(int fabricationConnectorId) =>
			ConnectorGroups.TryGetValue(fabricationConnectorId, out var group) ? group : string.Empty;

		public ConnectorProfileType GetFabricationConnectorShape(int fabricationConnectorId) =>
			ConnectorDefinitions.Where(d => d.Id == fabricationConnectorId).Select(d => d.Profile).FirstOrDefault();

		public ConnectorDomainType GetFabricationConnectorDomain(int fabricationConnectorId) =>
			ConnectorDefinitions.Where(d => d.Id == fabricationConnectorId).Select(d => d.Domain).FirstOrDefault();

		public IList<int> GetConnectorDefinitions(ConnectorDomainType domain, ConnectorProfileType shape) =>
			ConnectorDefinitions.Where(d => (domain == ConnectorDomainType.Undefined || d.Domain == domain) && d.Profile == shape).Select(d => d.Id).ToList();

		public IList<int> GetAllPartCustomData() => customDataTypes.Keys.ToList();
	}

	/// <summary>A fabrication part: a connector-bearing element with its service, dimensions and custom data.</summary>
	public class FabricationPart : Element
	{
		internal readonly ConnectorManager Connectors;
		private readonly Dictionary<int, object> customData = new Dictionary<int, object>();
		internal readonly Dictionary<string, double> Dimensions = new Dictionary<string, double>();
		internal readonly List<FabricationAncillaryUsage> Ancillaries = new List<FabricationAncillaryUsage>();

		internal FabricationPart()
		{
			Connectors = new ConnectorManager(this);
		}

		internal override ConnectorManager GetConnectorManager() => Connectors;

		public ConnectorManager ConnectorManager => Connectors;
		public int ServiceId { get; internal set; }
		public string ServiceName { get; internal set; } = string.Empty;
		public int ItemCustomId { get; internal set; }
		public string Alias { get; set; } = string.Empty;
		public string ProductCode { get; internal set; } = string.Empty;
		public string SpoolName { get; set; } = string.Empty;
		public double Size { get; internal set; }
		public double Weight { get; internal set; }
		public FabricationServiceButton Button { get; internal set; }
		public string ProductName { get; internal set; } = string.Empty;
		public string ProductSizeDescription { get; internal set; } = string.Empty;
		internal int ProductListEntryCount;
		public int GetProductListEntryCount() => ProductListEntryCount;
		public int ProductListEntry { get; set; } = -1;
		public bool HasInsulation => InsulationSpecification != ElementId.InvalidElementId;
		public ElementId InsulationSpecification { get; set; } = ElementId.InvalidElementId;
		internal FabricationRodInfo RodInfo;
		public FabricationRodInfo GetRodInfo() => RodInfo;

		public double Diameter => Connectors.Items.Count > 0 ? Connectors.Items[0].Radius * 2 : 0;

		public double CenterlineLength
		{
			get
			{
				if (Connectors.Items.Count < 2)
					return 0;
				return Connectors.Items[0].Origin.DistanceTo(Connectors.Items[1].Origin);
			}
		}

		public bool HasCustomData(int customId) => customData.ContainsKey(customId)
			|| FabricationConfiguration.GetFabricationConfiguration(Document).GetPartCustomDataType(customId) != FabricationCustomDataType.NoType;

		public string GetPartCustomDataText(int customId) => customData.TryGetValue(customId, out var value) ? value as string ?? string.Empty : string.Empty;
		public int GetPartCustomDataInteger(int customId) => customData.TryGetValue(customId, out var value) && value is int i ? i : 0;
		public double GetPartCustomDataReal(int customId) => customData.TryGetValue(customId, out var value) && value is double d ? d : 0;

		private void SetCustomData(int customId, object value)
		{
			var had = customData.TryGetValue(customId, out var old);
			customData[customId] = value;
			Document?.Record(() =>
			{
				if (had)
					customData[customId] = old;
				else
					customData.Remove(customId);
			});
		}

		public void SetPartCustomDataText(int customId, string value) => SetCustomData(customId, value);
		public void SetPartCustomDataInteger(int customId, int value) => SetCustomData(customId, value);
		public void SetPartCustomDataReal(int customId, double value) => SetCustomData(customId, value);

		public IList<FabricationDimensionDefinition> GetDimensions() => Dimensions.Keys.Select(k => new FabricationDimensionDefinition(k)).ToList();
		public double GetDimensionValue(FabricationDimensionDefinition dimension) => Dimensions.TryGetValue(dimension.Name, out var value) ? value : 0;

		public bool SetDimensionValue(FabricationDimensionDefinition dimension, double value)
		{
			Dimensions[dimension.Name] = value;
			return true;
		}

		public IList<FabricationAncillaryUsage> GetPartAncillaryUsage() => Ancillaries.ToList();

		public bool IsSameAs(FabricationPart part, IList<FabricationPartCompareType> ignoreFields) =>
			part != null && part.ServiceId == ServiceId && part.ItemCustomId == ItemCustomId && part.ProductCode == ProductCode
			&& part.Dimensions.Count == Dimensions.Count && part.Dimensions.All(d => Dimensions.TryGetValue(d.Key, out var v) && Math.Abs(v - d.Value) < 1e-9);

		public bool IsAStraight() => Button?.IsStraight ?? false;
		public bool IsAHanger() => Button?.IsAHanger ?? false;

		public static FabricationPart Create(Document document, FabricationServiceButton button, int condition, ElementId levelId)
		{
			var part = new FabricationPart { Button = button, Name = button.Name, LevelId = levelId, Location = new LocationPoint() };
			document.AddElement(part);
			part.Connectors.Add(Domain.DomainUndefined, XYZ.Zero, XYZ.BasisX.Negate());
			part.Connectors.Add(Domain.DomainUndefined, XYZ.Zero, XYZ.BasisX);
			return part;
		}

		public static void ConnectAndCouple(Document document, Connector connector1, Connector connector2)
		{
			connector2.Owner.Translate(connector1.Origin - connector2.Origin);
			connector1.ConnectTo(connector2);
		}

		public static void AlignPartByConnectors(Document document, Connector connectorToAlign, Connector connectorToAlignTo, double rotation)
		{
			var owner = connectorToAlign.Owner;
			var from = connectorToAlign.CoordinateSystem.BasisZ;
			var to = connectorToAlignTo.CoordinateSystem.BasisZ.Negate();
			var axis = from.CrossProduct(to);
			if (axis.GetLength() > 1e-9)
				owner.TransformBy(Transform.CreateRotationAtPoint(axis, from.AngleTo(to), connectorToAlign.Origin));
			else if (from.DotProduct(to) < 0)
				owner.TransformBy(Transform.CreateRotationAtPoint(XYZ.BasisZ.CrossProduct(from).IsZeroLength() ? XYZ.BasisX : XYZ.BasisZ, Math.PI, connectorToAlign.Origin));
			owner.Translate(connectorToAlignTo.Origin - connectorToAlign.Origin);
			if (Math.Abs(rotation) > 1e-12)
				owner.TransformBy(Transform.CreateRotationAtPoint(to, rotation, connectorToAlignTo.Origin));
		}

		internal override void Translate(XYZ translation)
		{
			base.Translate(translation);
			foreach (var connector in Connectors.Items)
				connector.Translate(translation);
		}

		internal override void TransformBy(Transform transform)
		{
			base.TransformBy(transform);
			foreach (var connector in Connectors.Items)
				connector.TransformBy(transform);
		}
	}

	public class FabricationRodInfo
	{
		internal readonly List<XYZ> RodEnds = new List<XYZ>();
		public int RodCount => RodEnds.Count;
		public XYZ GetRodEndPosition(int rodIndex) => RodEnds[rodIndex];
	}

	public enum PrintRange
	{
		Current = 0,
		Visible = 1,
		Select = 2
	}

	public class FormatOptions
	{
		public FormatOptions() : this(UnitTypeId.Feet) { }

		public FormatOptions(ForgeTypeId unitTypeId)
		{
			unit = unitTypeId;
		}

		private ForgeTypeId unit;
		public bool UseDefault { get; set; }
		public double Accuracy { get; set; } = 0.001;
		public ForgeTypeId GetUnitTypeId() => unit;
		public void SetUnitTypeId(ForgeTypeId unitTypeId) => unit = unitTypeId;
	}

	public class WallFoundation : Element
	{
		internal WallFoundation() { }

		public ElementId WallId { get; internal set; } = ElementId.InvalidElementId;
	}

	public class FaceWall : HostObject
	{
		internal FaceWall() { }
	}
}
