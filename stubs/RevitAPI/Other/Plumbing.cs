// Stand-in for Revit's API: only the members this add-in calls.
namespace Autodesk.Revit.DB.Plumbing
{
	/// <summary>A pipe: a line of a pipe type between two end connectors.</summary>
	public class Pipe : MEPCurve
	{
		internal Pipe() { }

		public static Pipe Create(Document document, ElementId systemTypeId, ElementId pipeTypeId, ElementId levelId, XYZ startPoint, XYZ endPoint)
		{
			var pipe = new Pipe();
			pipe.AddParameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM, StorageType.Double, 0.0);
			pipe.AddParameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER, StorageType.Double, 0.0);
			pipe.Init(document, pipeTypeId, Line.CreateBound(startPoint, endPoint), levelId, Domain.DomainPiping, BuiltInCategory.OST_PipeCurves);
			return pipe;
		}

		internal override Parameter SizeParameter(BuiltInParameter parameterId) =>
			get_Parameter(parameterId == BuiltInParameter.RBS_CURVE_DIAMETER_PARAM ? BuiltInParameter.RBS_PIPE_DIAMETER_PARAM : parameterId);
	}

	/// <summary>A flexible pipe; its ends are kept as a line between its two connectors.</summary>
	public class FlexPipe : MEPCurve
	{
		internal FlexPipe() { }
	}

	public class FlexPipeType : MEPCurveType
	{
		internal FlexPipeType() { }
	}
}
