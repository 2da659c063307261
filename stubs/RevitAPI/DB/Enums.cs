// Stand-in for Revit's API: only the members this add-in calls.
namespace Autodesk.Revit.DB
{
	/// <summary>The categories this add-in names; ids are negative as Revit's are.</summary>
	public enum BuiltInCategory
	{
		INVALID = -1,
		OST_Assemblies = -2000001,
		OST_CableTray = -2000002,
		OST_CableTrayFitting = -2000003,
		OST_Conduit = -2000004,
		OST_ConduitFitting = -2000005,
		OST_DuctCurves = -2000006,
		OST_DuctFitting = -2000007,
		OST_ElectricalCircuit = -2000008,
		OST_ElectricalDistance = -2000009,
		OST_ElectricalEquipment = -2000010,
		OST_ElectricalFixtures = -2000011,
		OST_ElectricalWireArcLength = -2000012,
		OST_FabricationContainment = -2000013,
		OST_FabricationDuctwork = -2000014,
		OST_FabricationHangers = -2000015,
		OST_FabricationPipework = -2000016,
		OST_Flex = -2000017,
		OST_FlexDuctCurves = -2000018,
		OST_FlexPipeCurves = -2000019,
		OST_Floors = -2000020,
		OST_Roofs = -2000035,
		OST_Ceilings = -2000038,
		OST_StructuralFraming = -2001320,
		OST_Grids = -2000021,
		OST_Levels = -2000022,
		OST_PipeCurves = -2000023,
		OST_PipeFitting = -2000024,
		OST_PlumbingFixtures = -2000025,
		OST_Rebar = -2000026,
		OST_RvtLinks = -2000027,
		OST_Sheets = -2000028,
		OST_Sprinklers = -2000029,
		OST_StructuralFoundation = -2000030,
		OST_Views = -2000031,
		OST_TitleBlocks = -2000033,
		OST_GenericModel = -2000151,
		OST_Walls = -2000032,
		OST_IOSModelGroups = -2000034
	}

	/// <summary>The built-in parameters this add-in names; ids are negative as Revit's are.</summary>
	public enum BuiltInParameter
	{
		INVALID = -1,
		ALL_MODEL_FAMILY_NAME = -1000001,
		ALL_MODEL_MANUFACTURER = -1000002,
		ALL_MODEL_MARK = -1000003,
		ALL_MODEL_TYPE_COMMENTS = -1000004,
		ALL_MODEL_TYPE_NAME = -1000005,
		ELEM_PARTITION_PARAM = -1000006,
		FABRICATION_PART_DIAMETER_IN = -1000007,
		FABRICATION_PART_WIDTH_IN = -1000008,
		FABRICATION_PART_LENGTH = -1000024,
		RBS_CABLETRAY_HEIGHT_PARAM = -1000009,
		RBS_CABLETRAY_WIDTH_PARAM = -1000010,
		RBS_CALCULATED_SIZE = -1000011,
		RBS_CALCULATED_SLOPE = -1000012,
		RBS_CONDUIT_DIAMETER_PARAM = -1000013,
		RBS_CONDUIT_OUTER_DIAM_PARAM = -1000014,
		RBS_CURVE_DIAMETER_PARAM = -1000015,
		RBS_CURVE_HEIGHT_PARAM = -1000016,
		RBS_CURVE_WIDTH_PARAM = -1000017,
		RBS_EQ_DIAMETER_PARAM = -1000018,
		RBS_PIPE_DIAMETER_PARAM = -1000019,
		RBS_PIPE_OUTER_DIAMETER = -1000020,
		SYMBOL_ID_PARAM = -1000021,
		WINDOW_ASSEMBLY_CODE = -1000022,
		CONDUIT_STANDARD_TYPE_PARAM = -1000023
	}
}
