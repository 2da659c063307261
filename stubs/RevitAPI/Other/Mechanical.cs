// Stand-in for Revit's API: only the members this add-in calls.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Mechanical
{
	/// <summary>A duct: a line of a duct type between two end connectors.</summary>
	public class Duct : MEPCurve
	{
		internal Duct() { }

		public static Duct Create(Document document, ElementId systemTypeId, ElementId ductTypeId, ElementId levelId, XYZ startPoint, XYZ endPoint)
		{
			var duct = new Duct();
			duct.AddParameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM, StorageType.Double, 0.0);
			duct.AddParameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM, StorageType.Double, 0.0);
			duct.AddParameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM, StorageType.Double, 0.0);
			duct.Init(document, ductTypeId, Line.CreateBound(startPoint, endPoint), levelId, Domain.DomainHvac, BuiltInCategory.OST_DuctCurves);
			return duct;
		}
	}

	public class DuctType : MEPCurveType
	{
		internal DuctType() { }
	}

	/// <summary>The MEP part of a fitting instance.</summary>
	public class MechanicalFitting : MEPModel
	{
		internal MechanicalFitting(FamilyInstance owner, PartType partType) : base(owner)
		{
			PartType = partType;
		}

		public PartType PartType { get; }
	}

	/// <summary>Insulation or lining on a duct or pipe.</summary>
	public class InsulationLiningBase : Element
	{
		internal InsulationLiningBase() { }

		public ElementId HostElementId { get; internal set; } = ElementId.InvalidElementId;
		public double Thickness { get; set; }

		public static ICollection<ElementId> GetLiningIds(Document document, ElementId hostElementId) =>
			document.Elements.OfType<DuctLining>().Where(l => l.HostElementId == hostElementId).Select(l => l.Id).ToList();
	}

	public class DuctLining : InsulationLiningBase
	{
		internal DuctLining() { }
	}
}
