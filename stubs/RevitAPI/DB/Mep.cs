// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum ConnectorType
	{
		Invalid = 0,
		End = 1,
		Curve = 2,
		Physical = 3,
		Reference = 4,
		Logical = 5,
		MasterSurface = 6,
		AnyEnd = 7,
		NodeReference = 8,
		BlankEnd = 9
	}

	public enum ConnectorProfileType
	{
		Invalid = -1,
		Round = 0,
		Rectangular = 1,
		Oval = 2
	}

	public enum Domain
	{
		DomainUndefined = 0,
		DomainHvac = 1,
		DomainElectrical = 2,
		DomainPiping = 3,
		DomainCableTrayConduit = 4
	}

	public enum ConnectorDomainType
	{
		Undefined = 0,
		Hvac = 1,
		Electrical = 2,
		Piping = 3,
		CableTrayConduit = 4,
		StructuralAnalytical = 5
	}

	public enum FlowDirectionType
	{
		Bidirectional = 0,
		In = 1,
		Out = 2
	}

	/// <summary>A connector of an element: its place, its direction and the connectors it joins.</summary>
	public class Connector : IConnector
	{
		private readonly List<Connector> refs = new List<Connector>();
		private XYZ origin = XYZ.Zero;
		private XYZ direction = XYZ.BasisZ;
		private XYZ xDirection;

		/// <summary>Creates a connector of an element; <paramref name="end"/> is 0 or 1 for the ends of a curve element, else -1.</summary>
		internal Connector(Element owner, int id, Domain domain, ConnectorType connectorType, int end = -1)
		{
			Owner = owner;
			Id = id;
			Domain = domain;
			ConnectorType = connectorType;
			End = end;
		}

		internal int End { get; }
		public Element Owner { get; }
		public int Id { get; }
		public Domain Domain { get; }
		public Electrical.ElectricalSystemType ElectricalSystemType { get; internal set; }
		public ConnectorType ConnectorType { get; internal set; }
		public ConnectorProfileType Shape { get; internal set; } = ConnectorProfileType.Round;
		public FlowDirectionType Direction { get; internal set; }
		public string Description { get; internal set; } = string.Empty;
		public double Angle { get; internal set; }
		public double Radius { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public double EngagementLength { get; internal set; }
		public MEPSystem MEPSystem { get; internal set; }
		public ConnectorManager ConnectorManager => Owner.GetConnectorManager();
		public bool IsConnected => refs.Any(r => r.ConnectorType != ConnectorType.Logical);
		public bool IsValidObject => Owner.IsValidObject && Owner.GetConnectorManager()?.Items.Contains(this) == true;

		public ConnectorSet AllRefs
		{
			get
			{
				var set = new ConnectorSet();
				foreach (var connector in refs)
					set.Insert(connector);
				return set;
			}
		}

		private Curve OwnerCurve => End >= 0 ? ((Owner.Location as LocationCurve)?.Curve) : null;

		public XYZ Origin
		{
			get
			{
				var curve = OwnerCurve;
				return curve != null ? curve.GetEndPoint(End) : origin;
			}
			set
			{
				var curve = OwnerCurve;
				if (curve != null && Owner.Location is LocationCurve location)
				{
					var other = curve.GetEndPoint(1 - End);
					location.Curve = End == 0 ? Line.CreateBound(value, other) : Line.CreateBound(other, value);
				}
				else
				{
					origin = value;
				}
			}
		}

		internal XYZ BasisZ
		{
			get
			{
				var curve = OwnerCurve;
				if (curve == null)
					return direction;
				var tangent = curve.ComputeDerivatives(End, true).BasisX.Normalize();
				return End == 0 ? tangent.Negate() : tangent;
			}
			set => direction = value.Normalize();
		}

		public Transform CoordinateSystem
		{
			get
			{
				var z = BasisZ;
				var x = xDirection ?? (Math.Abs(z.Z) < 0.9 ? XYZ.BasisZ.CrossProduct(z) : z.CrossProduct(XYZ.BasisX)).Normalize();
				var t = Transform.Identity;
				t.Origin = Origin;
				t.BasisX = x;
				t.BasisY = z.CrossProduct(x);
				t.BasisZ = z;
				return t;
			}
		}

		internal void SetCoordinateSystem(XYZ origin, XYZ basisZ, XYZ basisX)
		{
			this.origin = origin;
			direction = basisZ.Normalize();
			xDirection = basisX?.Normalize();
		}

		public void ConnectTo(Connector connector)
		{
			if (connector == null || ReferenceEquals(connector, this) || refs.Contains(connector))
				return;
			refs.Add(connector);
			connector.refs.Add(this);
			Owner.Document?.Record(() =>
			{
				refs.Remove(connector);
				connector.refs.Remove(this);
			});
		}

		public void DisconnectFrom(Connector connector)
		{
			if (!refs.Remove(connector))
				return;
			connector.refs.Remove(this);
			Owner.Document?.Record(() =>
			{
				refs.Add(connector);
				connector.refs.Add(this);
			});
		}

		public bool IsConnectedTo(Connector connector) => refs.Contains(connector);

		/// <summary>The family's first connector is its primary one.</summary>
		public MEPConnectorInfo GetMEPConnectorInfo() =>
			Owner is FamilyInstance ? new MEPFamilyConnectorInfo(Owner.GetConnectorManager().Items.Min(c => c.Id) == Id) : null;

		public ConnectorSet GetFabricationConnectorInfo() => AllRefs;

		internal void Translate(XYZ translation) => origin = origin + translation;

		internal void TransformBy(Transform transform)
		{
			origin = transform.OfPoint(origin);
			direction = transform.OfVector(direction).Normalize();
			if (xDirection != null)
				xDirection = transform.OfVector(xDirection).Normalize();
		}

		internal Connector CopyTo(Element owner)
		{
			var copy = new Connector(owner, Id, Domain, ConnectorType, End)
			{
				Shape = Shape, Direction = Direction, Description = Description, Radius = Radius, Width = Width, Height = Height,
				origin = origin, direction = direction, xDirection = xDirection
			};
			return copy;
		}

		internal List<(Connector, Connector)> DisconnectAll()
		{
			var result = refs.Select(r => (this, r)).ToList();
			foreach (var other in refs.ToList())
			{
				refs.Remove(other);
				other.refs.Remove(this);
			}
			return result;
		}
	}

	public class MEPConnectorInfo
	{
		internal MEPConnectorInfo(bool isPrimary)
		{
			IsPrimary = isPrimary;
		}

		public bool IsPrimary { get; }
	}

	public class MEPFamilyConnectorInfo : MEPConnectorInfo
	{
		internal MEPFamilyConnectorInfo(bool isPrimary) : base(isPrimary) { }
	}

	public interface IConnector
	{
		XYZ Origin { get; }
		Transform CoordinateSystem { get; }
	}

	public class ConnectorSet : IEnumerable
	{
		private readonly List<Connector> items = new List<Connector>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;

		public bool Insert(Connector item)
		{
			if (items.Contains(item))
				return false;
			items.Add(item);
			return true;
		}

		public bool Contains(Connector item) => items.Contains(item);
		public int Erase(Connector item) => items.Remove(item) ? 1 : 0;
		public void Clear() => items.Clear();
		public IEnumerator GetEnumerator() => items.GetEnumerator();
		public ConnectorSetIterator ForwardIterator() => new ConnectorSetIterator(items);
		public ConnectorSetIterator ReverseIterator() => new ConnectorSetIterator(Enumerable.Reverse(items).ToList());
	}

	public class ConnectorSetIterator : IEnumerator
	{
		private readonly List<Connector> items;
		private int index = -1;

		internal ConnectorSetIterator(List<Connector> items)
		{
			this.items = items;
		}

		public object Current => items[index];
		public bool MoveNext() => ++index < items.Count;
		public void Reset() => index = -1;
	}

	public class ConnectorManager
	{
		internal readonly List<Connector> Items = new List<Connector>();

		internal ConnectorManager(Element owner)
		{
			Owner = owner;
		}

		public Element Owner { get; }

		public ConnectorSet Connectors
		{
			get
			{
				var set = new ConnectorSet();
				foreach (var connector in Items)
					set.Insert(connector);
				return set;
			}
		}

		public ConnectorSet UnusedConnectors
		{
			get
			{
				var set = new ConnectorSet();
				foreach (var connector in Items.Where(c => !c.IsConnected))
					set.Insert(connector);
				return set;
			}
		}

		public Connector Lookup(int index) => Items.FirstOrDefault(c => c.Id == index);

		/// <summary>Adds a connector at a point with a direction.</summary>
		internal Connector Add(Domain domain, XYZ origin, XYZ direction, ConnectorProfileType shape = ConnectorProfileType.Round, double radius = 0)
		{
			var connector = new Connector(Owner, Items.Count, domain, ConnectorType.End) { Shape = shape, Radius = radius };
			connector.SetCoordinateSystem(origin, direction, null);
			Items.Add(connector);
			return connector;
		}
	}

	public partial class Element
	{
		internal virtual ConnectorManager GetConnectorManager() => null;

		internal List<(Connector, Connector)> DisconnectAll() =>
			GetConnectorManager()?.Items.SelectMany(c => c.DisconnectAll()).ToList() ?? new List<(Connector, Connector)>();
	}

	public class MEPModel
	{
		internal MEPModel(FamilyInstance owner)
		{
			ConnectorManager = owner.Connectors;
		}

		public ConnectorManager ConnectorManager { get; }
		public ElementSet ElectricalSystems => new ElementSet();
		public ElementSet AssignedElectricalSystems => new ElementSet();
	}

	public class MEPSystem : Element
	{
		internal MEPSystem() { }

		internal readonly List<Element> Members = new List<Element>();
		public Element BaseEquipment { get; internal set; }
		public ElementSet Elements
		{
			get
			{
				var set = new ElementSet();
				foreach (var member in Members)
					set.Insert(member);
				return set;
			}
		}

		public ConnectorSet ConnectorManager => new ConnectorSet();
	}

	public class MEPCurveType : ElementType
	{
		internal MEPCurveType() { }

		public RoutingPreferenceManager RoutingPreferenceManager { get; } = new RoutingPreferenceManager();
		public ConnectorProfileType Shape { get; internal set; } = ConnectorProfileType.Round;
		public JunctionType PreferredJunctionType { get; set; }
		public FamilySymbol Elbow { get; set; }
		public FamilySymbol Tee { get; set; }
		public FamilySymbol Cross { get; set; }
		public FamilySymbol Transition { get; set; }
		public FamilySymbol Union { get; set; }
	}

	public enum JunctionType
	{
		Tee = 0,
		Tap = 1
	}

	public class RoutingPreferenceManager
	{
		public ElementId PreferredJunctionType { get; set; } = ElementId.InvalidElementId;
	}

	/// <summary>A duct, pipe, conduit or cable tray: a line between two end connectors.</summary>
	public class MEPCurve : Element
	{
		internal readonly ConnectorManager Connectors;

		internal MEPCurve()
		{
			Connectors = new ConnectorManager(this);
		}

		/// <summary>Gives a new curve element its line, type and level, with its two end connectors.</summary>
		internal void Init(Document document, ElementId typeId, Line line, ElementId levelId, Domain domain, BuiltInCategory category)
		{
			SetTypeId(typeId);
			LevelId = levelId;
			Location = new LocationCurve { Curve = line, Owner = this };
			Category = document.Settings.Categories.get_Item(category);
			if (Connectors.Items.Count == 0)
			{
				Connectors.Items.Add(new Connector(this, 0, domain, ConnectorType.End, 0));
				Connectors.Items.Add(new Connector(this, 1, domain, ConnectorType.End, 1));
			}
			document.AddElement(this);
		}

		internal override ConnectorManager GetConnectorManager() => Connectors;

		public ConnectorManager ConnectorManager => Connectors;
		public MEPSystem MEPSystem { get; internal set; }
		/// <summary>The height of the curve's start above its reference level; setting it moves the curve up or down.</summary>
		public double LevelOffset
		{
			get => ((Location as LocationCurve)?.Curve.GetEndPoint(0).Z ?? 0) - (ReferenceLevel?.Elevation ?? 0);
			set => Translate(new XYZ(0, 0, value - LevelOffset));
		}

		public Level ReferenceLevel
		{
			get => Document?.GetElement(LevelId) as Level;
			set => LevelId = value.Id;
		}

		public double Diameter
		{
			get => SizeParameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM)?.AsDouble() ?? 0;
			set => SizeParameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM)?.Set(value);
		}

		public double Width
		{
			get => SizeParameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM)?.AsDouble() ?? 0;
			set => SizeParameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM)?.Set(value);
		}

		public double Height
		{
			get => SizeParameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM)?.AsDouble() ?? 0;
			set => SizeParameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM)?.Set(value);
		}

		/// <summary>The size parameter this kind of curve keeps (conduits and cable trays name theirs apart).</summary>
		internal virtual Parameter SizeParameter(BuiltInParameter parameterId) => get_Parameter(parameterId);

		internal void CopyConnectorsTo(MEPCurve copy)
		{
			foreach (var connector in Connectors.Items)
				copy.Connectors.Items.Add(connector.CopyTo(copy));
		}
	}

	public enum FamilyPlacementType
	{
		OneLevelBased = 0,
		OneLevelBasedHosted = 1,
		TwoLevelsBased = 2,
		ViewBased = 3,
		WorkPlaneBased = 4,
		CurveBased = 5,
		CurveBasedDetail = 6,
		CurveDrivenStructural = 7,
		Adaptive = 8,
		Invalid = 9
	}

	public class Family : Element
	{
		internal Family() { }

		internal readonly List<ElementId> SymbolIds = new List<ElementId>();
		/// <summary>The file the family was loaded from.</summary>
		internal string FilePath { get; set; }
		public Category FamilyCategory { get; set; }
		public bool IsEditable { get; internal set; } = true;
		public bool IsInPlace { get; internal set; }
		public bool IsUserCreated => true;
		public FamilyPlacementType FamilyPlacementType { get; internal set; }
		/// <summary>The part type a fitting family declares.</summary>
		internal PartType PartType { get; set; }
		public ISet<ElementId> GetFamilySymbolIds() => new HashSet<ElementId>(SymbolIds);
	}

	/// <summary>A family's connector in the family's own coordinates.</summary>
	internal class ConnectorDefinition
	{
		internal Domain Domain;
		internal XYZ Origin = XYZ.Zero;
		internal XYZ Direction = XYZ.BasisZ;
		internal ConnectorProfileType Shape = ConnectorProfileType.Round;
		internal double Radius;
		internal double Width;
		internal double Height;
	}

	public class FamilySymbol : ElementType
	{
		internal FamilySymbol() { }

		internal readonly List<ConnectorDefinition> ConnectorDefinitions = new List<ConnectorDefinition>();
		/// <summary>Instance parameters that each placed instance gets.</summary>
		internal readonly List<Parameter> InstanceParameters = new List<Parameter>();
		public Family Family { get; internal set; }
		public bool IsActive { get; private set; }

		public void Activate()
		{
			if (IsActive)
				return;
			IsActive = true;
			Document?.Record(() => IsActive = false);
		}

		public bool IsValidDefaultFamilyType => true;
	}

	public class FamilyInstance : Instance
	{
		internal readonly ConnectorManager Connectors;
		private XYZ handOrientation = XYZ.BasisX;
		private XYZ facingOrientation = XYZ.BasisY;

		internal FamilyInstance()
		{
			Connectors = new ConnectorManager(this);
		}

		/// <summary>Places an instance of a symbol with the symbol's connectors and instance parameters.</summary>
		internal static FamilyInstance Place(Document document, FamilySymbol symbol, XYZ location, XYZ referenceDirection, Element host, ElementId levelId)
		{
			var x = (referenceDirection == null || referenceDirection.IsZeroLength() ? XYZ.BasisX : referenceDirection).Normalize();
			var instance = new FamilyInstance
			{
				Name = symbol.Name,
				Category = symbol.Category ?? symbol.Family?.FamilyCategory,
				Host = host,
				LevelId = levelId ?? ElementId.InvalidElementId,
				Location = new LocationPoint { Point = location, Rotation = Math.Atan2(x.Y, x.X) },
				handOrientation = x,
				facingOrientation = XYZ.BasisZ.CrossProduct(x)
			};
			instance.SetTypeId(symbol.Id);
			foreach (var parameter in symbol.InstanceParameters)
				instance.ParameterList.Add(parameter.CopyTo(instance));
			document.AddElement(instance);
			var transform = instance.GetTransform();
			foreach (var definition in symbol.ConnectorDefinitions)
			{
				var connector = instance.Connectors.Add(definition.Domain, transform.OfPoint(definition.Origin), transform.OfVector(definition.Direction), definition.Shape, definition.Radius);
				connector.Width = definition.Width;
				connector.Height = definition.Height;
			}
			return instance;
		}

		internal override ConnectorManager GetConnectorManager() => Connectors;

		public FamilySymbol Symbol
		{
			get => Document?.GetElement(GetTypeId()) as FamilySymbol;
			set => ChangeTypeId(value.Id);
		}

		public Element Host { get; internal set; }
		public Structure.StructuralType StructuralType { get; internal set; }

		internal FamilyInstance WithStructuralType(Structure.StructuralType structuralType)
		{
			StructuralType = structuralType;
			return this;
		}

		public Reference HostFace { get; internal set; }
		public double HostParameter { get; internal set; }
		public MEPModel MEPModel
		{
			get
			{
				switch (Category?.BuiltInCategory)
				{
					case BuiltInCategory.OST_ConduitFitting:
					case BuiltInCategory.OST_CableTrayFitting:
					case BuiltInCategory.OST_DuctFitting:
					case BuiltInCategory.OST_PipeFitting:
						return new Mechanical.MechanicalFitting(this, Symbol?.Family?.PartType ?? PartType.Undefined);
					default:
						return new MEPModel(this);
				}
			}
		}
		public XYZ HandOrientation => handOrientation;
		public XYZ FacingOrientation => facingOrientation;
		public bool HandFlipped { get; private set; }
		public bool FacingFlipped { get; private set; }
		public bool Mirrored { get; internal set; }
		public bool CanFlipHand => true;
		public bool CanFlipFacing => true;
		public bool CanRotate => true;
		public bool IsSlantedColumn => false;
		internal ElementId SuperComponentId = ElementId.InvalidElementId;
		public Element SuperComponent => Document?.GetElement(SuperComponentId);

		public ICollection<ElementId> GetSubComponentIds() =>
			Document.Elements.OfType<FamilyInstance>().Where(f => f.SuperComponentId == Id).Select(f => f.Id).ToList();

		public override Transform GetTransform()
		{
			var t = Transform.Identity;
			t.Origin = (Location as LocationPoint)?.Point ?? XYZ.Zero;
			t.BasisX = handOrientation;
			t.BasisY = facingOrientation;
			t.BasisZ = handOrientation.CrossProduct(facingOrientation);
			return t;
		}

		public bool flipHand()
		{
			handOrientation = handOrientation.Negate();
			HandFlipped = !HandFlipped;
			return true;
		}

		public bool flipFacing()
		{
			facingOrientation = facingOrientation.Negate();
			FacingFlipped = !FacingFlipped;
			return true;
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
			handOrientation = transform.OfVector(handOrientation).Normalize();
			facingOrientation = transform.OfVector(facingOrientation).Normalize();
			foreach (var connector in Connectors.Items)
				connector.TransformBy(transform);
		}

		internal void CopyConnectorsTo(FamilyInstance copy)
		{
			copy.handOrientation = handOrientation;
			copy.facingOrientation = facingOrientation;
			copy.Host = Host;
			foreach (var connector in Connectors.Items)
				copy.Connectors.Items.Add(connector.CopyTo(copy));
		}

		internal override bool Owner(Element element) => SuperComponentId == element.Id;
	}

	public interface IFamilyLoadOptions
	{
		bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues);
		bool OnSharedFamilyFound(Family sharedFamily, bool familyInUse, out FamilySource source, out bool overwriteParameterValues);
	}

	public enum FamilySource
	{
		Project = 0,
		Family = 1
	}
}
