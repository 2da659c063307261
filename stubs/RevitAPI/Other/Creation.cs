// Stand-in for Revit's API: only the members this add-in calls.
using System;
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
	public partial class Document
	{
		private readonly DB.Document document;

		internal Document(DB.Document document)
		{
			this.document = document;
		}

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, null, null);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, null, level?.Id);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, host, host?.LevelId);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, XYZ.BasisX, host, level?.Id);

		public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, XYZ referenceDirection, Element host, StructuralType structuralType) =>
			FamilyInstance.Place(document, symbol, location, referenceDirection, host, host?.LevelId);

		public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
		{
			var host = document.GetElement(reference);
			var instance = FamilyInstance.Place(document, symbol, location, referenceDirection, host, host?.LevelId);
			instance.HostFace = reference;
			return instance;
		}
	}
}
