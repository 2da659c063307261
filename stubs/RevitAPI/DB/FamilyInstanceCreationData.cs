// Stand-in for Revit's API: only the members this add-in calls.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
	/// <summary>What one instance of a batch placement gets: its point, type, host, level and structural type.</summary>
	public class FamilyInstanceCreationData
	{
		public FamilyInstanceCreationData(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType)
		{
			Location = location;
			Symbol = symbol;
			Host = host;
			Level = level;
			StructuralType = structuralType;
		}

		internal XYZ Location { get; }
		internal FamilySymbol Symbol { get; }
		internal Element Host { get; }
		internal Level Level { get; }
		internal StructuralType StructuralType { get; }
		public double RotateAngle { get; set; }
		public Line Axis { get; set; }

		/// <summary>The instance's x direction: the x axis turned by RotateAngle about Axis.</summary>
		internal XYZ ReferenceDirection => Axis == null ? XYZ.BasisX : Transform.CreateRotation(Axis.Direction, RotateAngle).OfVector(XYZ.BasisX);
	}
}
