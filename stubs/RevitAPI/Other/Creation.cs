// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
	/// <summary>The creation calls of the session.</summary>
	public class Application
	{
		internal Application() { }

		public InstanceBinding NewInstanceBinding(CategorySet categorySet) => new InstanceBinding(categorySet);

		public TypeBinding NewTypeBinding(CategorySet categorySet) => new TypeBinding(categorySet);
	}

	/// <summary>The creation calls of a document: each adds its element to the document.</summary>
	public class Document
	{
		private readonly DB.Document document;

		internal Document(DB.Document document)
		{
			this.document = document;
		}

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, null, null).WithStructuralType(structuralType);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, null, level?.Id).WithStructuralType(structuralType);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, host, host?.LevelId).WithStructuralType(structuralType);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, host, level?.Id).WithStructuralType(structuralType);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, XYZ referenceDirection, Element host, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, referenceDirection, host, host?.LevelId).WithStructuralType(structuralType);

		public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
		{
			var host = document.GetElement(reference);
			var instance = FamilyInstance.Place(document, symbol, location, referenceDirection, host, host?.LevelId);
			instance.HostFace = reference;
			return instance;
		}

		/// <summary>Places each instance of the batch; answers their ids.</summary>
		public ICollection<ElementId> NewFamilyInstances2(List<FamilyInstanceCreationData> dataList) =>
			dataList.Select(d => FamilyInstance.Place(document, d.Symbol, d.Location, d.ReferenceDirection, d.Host, d.Level?.Id ?? d.Host?.LevelId).WithStructuralType(d.StructuralType).Id).ToList();

		public FamilyInstance NewElbowFitting(Connector connector1, Connector connector2) => NewFitting(t => t?.Elbow, connector1, connector2);

		public FamilyInstance NewUnionFitting(Connector connector1, Connector connector2) => NewFitting(t => t?.Union, connector1, connector2);

		public FamilyInstance NewTransitionFitting(Connector connector1, Connector connector2) => NewFitting(t => t?.Transition, connector1, connector2);

		public FamilyInstance NewTeeFitting(Connector connector1, Connector connector2, Connector connector3) => NewFitting(t => t?.Tee, connector1, connector2, connector3);

		public FamilyInstance NewCrossFitting(Connector connector1, Connector connector2, Connector connector3, Connector connector4) => NewFitting(t => t?.Cross, connector1, connector2, connector3, connector4);

		/// <summary>
		/// Places the fitting type that the first curve's type names where the connectors' lines meet, with one
		/// connector facing each given connector, and joins them.
		/// </summary>
		private FamilyInstance NewFitting(Func<MEPCurveType, FamilySymbol> fittingOf, params Connector[] connectors)
		{
			var curveType = connectors.Select(c => document.GetElement(c.Owner.GetTypeId()) as MEPCurveType).FirstOrDefault(t => t != null);
			var symbol = fittingOf(curveType);
			if (symbol == null)
				throw new Exceptions.InvalidOperationException("No fitting type is set for the connected curves.");
			var location = MeetingPoint(connectors[0], connectors[1]);
			var instance = FamilyInstance.Place(document, symbol, location, connectors[0].CoordinateSystem.BasisZ, null, connectors[0].Owner.LevelId);
			instance.Connectors.Items.Clear();
			foreach (var connector in connectors)
			{
				var fittingEnd = instance.Connectors.Add(connector.Domain, connector.Origin, connector.CoordinateSystem.BasisZ.Negate(), connector.Shape, connector.Radius);
				fittingEnd.Width = connector.Width;
				fittingEnd.Height = connector.Height;
				fittingEnd.ConnectTo(connector);
			}
			return instance;
		}

		/// <summary>Where the lines through two connectors along their directions come closest; the midpoint when they are parallel.</summary>
		private static XYZ MeetingPoint(Connector first, Connector second)
		{
			XYZ p = first.Origin, q = second.Origin;
			XYZ u = first.CoordinateSystem.BasisZ, v = second.CoordinateSystem.BasisZ;
			var w = p - q;
			double a = u.DotProduct(u), b = u.DotProduct(v), c = v.DotProduct(v), d = u.DotProduct(w), e = v.DotProduct(w);
			var denominator = a * c - b * b;
			if (Math.Abs(denominator) < 1e-9)
				return (p + q) / 2;
			var s = (b * e - c * d) / denominator;
			var t = (a * e - b * d) / denominator;
			return ((p + u * s) + (q + v * t)) / 2;
		}
	}
}
