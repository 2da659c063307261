/*
 * Extension methods on Revit elements and MEP curves that read size and length values from
 * parameters, measure between end connectors when needed, and sort elements into connectable,
 * terminal and fitting-like cases. GetDimensionValue tries a chain of parameter lookups and
 * measures connectors only when the result still equals a comparison constant; IsSimpleFitting
 * builds on its result. IsConnectable gates HasMultipleConnectors and IsBelowLengthTolerance, and
 * IsFittingPartType gates GetFirstConnector. Thresholds and returned booleans come from StateCodes
 * lookups rather than literals, so each branch's outcome depends on those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex;

internal static partial class ConnectorFilters
{
	/// <summary>
	/// The calculator carries the distance and both end connectors. TryGetEndConnectors fills the
	/// connectors through out arguments, and ComputeDistance then runs through
	/// RetryHelper.TryWithRetry. A null view falls back to ActiveDocumentContext.ActiveView.
	/// </summary>
	public static double GetDimensionValue(this Element element, View view = null)
	{
		ConnectorDistanceCalculator calculator = new ConnectorDistanceCalculator();
		// For a null element the condition is the StateCodes value itself. Otherwise IsValid is
		// turned into 0 or 1 and compared with a second constant. Any nonzero result returns the
		// fixed value at once.
		if ((element != null ? (StaticHolder0253.IsValid(element) ? 1 : 0) == StateCodes.GetConstant(82468) ? 1 : 0 : StateCodes.GetConstant(82464)) != 0)
		{
			return StateCodes.GetDouble(82472);
		}
		FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(element);
		// The ?? chain stops at the first non-null result: the fabrication parameter, then the
		// element's built-in parameter, then the parameter named by ConstantHolder1003.
		Parameter parameter = ((fabricationPart != null) ? CamelCaseNaming.GetFabricationParameter(fabricationPart, (BuiltInParameter)StateCodes.GetConstant(82480)) : null) ?? (CamelCaseNaming.LookupParameter(element, (BuiltInParameter)StateCodes.GetConstant(82484)) ?? Cedar.LookupParameter(element, ConstantHolder1003.GetValue()));
		// Only a parameter with the expected storage type is read. Any other parameter, or none,
		// leaves a fixed StateCodes distance.
		if (parameter != null && (int)DualHolder067.GetStorageType(parameter) == StateCodes.GetConstant(82488))
		{
			calculator.Distance = SingletonHolder01210.AsDouble(parameter);
		}
		else
		{
			calculator.Distance = StateCodes.GetDouble(82492);
		}
		// Short-circuit evaluation means TryGetEndConnectors runs only when the distance equals
		// the comparison constant. Measuring also needs both connectors to be found.
		if (calculator.Distance == StateCodes.GetDouble(82500) && TryGetEndConnectors(element, out calculator.FirstConnector, out calculator.SecondConnector, view ?? ActiveDocumentContext.ActiveView))
		{
			RetryHelper.TryWithRetry(calculator.ComputeDistance, null, null, StateCodes.GetConstant(82508), StateCodes.GetConstant(82512));
		}
		// Fabrication parts get one more source, SharedHolder111, if the distance still equals the
		// constant after measuring.
		if (calculator.Distance == StateCodes.GetDouble(82516) && fabricationPart != null)
		{
			calculator.Distance = SharedHolder111.GetValue(fabricationPart);
		}
		return calculator.Distance;
	}

	public static double GetNumericValue(this Element element, double defaultValue = 0.0)
	{
		// This is the same null and validity test as GetDimensionValue, but it returns the
		// caller's defaultValue.
		if ((element != null ? (StaticHolder0253.IsValid(element) ? 1 : 0) == StateCodes.GetConstant(82528) ? 1 : 0 : StateCodes.GetConstant(82524)) != 0)
		{
			return defaultValue;
		}
		// Non-fabrication elements keep ParameterHolder.ParameterValue unless it is null. A
		// fabrication part replaces it, and a null lookup then falls through to the built-in and
		// named lookups.
		Parameter parameter = ParameterHolder.ParameterValue;
		FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(element);
		if (fabricationPart != null)
		{
			parameter = CamelCaseNaming.LookupParameter(fabricationPart, (BuiltInParameter)StateCodes.GetConstant(82532));
		}
		if (parameter == null)
		{
			parameter = CamelCaseNaming.LookupParameter(element, (BuiltInParameter)StateCodes.GetConstant(82536)) ?? Cedar.LookupParameter(element, InstanceHolder07210.GetValue());
		}
		if (parameter == null || (int)DualHolder067.GetStorageType(parameter) != StateCodes.GetConstant(82540))
		{
			return defaultValue;
		}
		return SingletonHolder01210.AsDouble(parameter);
	}

	public static double GetEndParameterValue(this MEPCurve curve, Priority priority, double defaultValue = 0.0)
	{
		if ((int)priority == StateCodes.GetConstant(82544))
		{
			return SingletonHolder0409.GetValue(curve);
		}
		int category = (int)GetBuiltInCategory(curve);
		BuiltInParameter parameterId;
		// Categories at or below the split constant either pair up under two ids or use the shared
		// id. The same shared id is used in the final else.
		if (category <= StateCodes.GetConstant(82552))
		{
			if (category == StateCodes.GetConstant(82556) || category == StateCodes.GetConstant(82560))
			{
				parameterId = (BuiltInParameter)(priority == 0 ? StateCodes.GetConstant(82572) : StateCodes.GetConstant(82576));
			}
			else
			{
				parameterId = (BuiltInParameter)StateCodes.GetConstant(82596);
			}
		}
		else if (category == StateCodes.GetConstant(82564))
		{
			parameterId = (BuiltInParameter)(priority == 0 ? StateCodes.GetConstant(82588) : StateCodes.GetConstant(82592));
		}
		else if (category == StateCodes.GetConstant(82568))
		{
			parameterId = (BuiltInParameter)(priority == 0 ? StateCodes.GetConstant(82580) : StateCodes.GetConstant(82584));
		}
		else
		{
			parameterId = (BuiltInParameter)StateCodes.GetConstant(82596);
		}
		Parameter parameter = CamelCaseNaming.LookupParameter(curve, parameterId);
		if (parameter == null)
		{
			return defaultValue;
		}
		return SingletonHolder01210.ToDouble(parameter);
	}

	public static bool IsSimpleFitting(this Element element)
	{
		FamilyInstance instance = FamilyInstanceCastHelper.AsFamilyInstance(element);
		if (instance == null)
		{
			return StateCodes.GetConstant(82600) != 0;
		}
		// The part type is read as an integer from the family's built-in parameter. Types outside
		// the three listed return a fixed result without a category check.
		PartType partType = (PartType)SentinelType68.AsInteger(CamelCaseNaming.LookupParameter(ElmStaging.GetFamily(StateHolder1152.GetSymbol(instance)), (BuiltInParameter)StateCodes.GetConstant(82604)));
		if ((int)partType != StateCodes.GetConstant(82608) && (int)partType != StateCodes.GetConstant(82612) && (int)partType != StateCodes.GetConstant(82616))
		{
			return StateCodes.GetConstant(82620) != 0;
		}
		int category = (int)GetBuiltInCategory(element);
		bool flag;
		if (category == StateCodes.GetConstant(82624) || category == StateCodes.GetConstant(82628))
		{
			flag = (byte)StateCodes.GetConstant(82632) != 0;
		}
		else
		{
			flag = (byte)StateCodes.GetConstant(82636) != 0;
		}
		if (flag)
		{
			// The dimension read in ViewCache.View becomes 1 when it is not <= the threshold. That
			// 1 or 0 is then compared with a constant. A NaN distance counts as above the
			// threshold, because NaN <= x is false.
			return (!(GetDimensionValue(element, ViewCache.View) <= StateCodes.GetDouble(82640)) ? 1 : 0) == StateCodes.GetConstant(82648);
		}
		return StateCodes.GetConstant(82652) != 0;
	}

	public static bool IsConnectable(this Element element)
	{
		FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(element);
		if (fabricationPart == null)
		{
			// Non-fabrication elements count as connectable only if they cast to a duct, pipe,
			// conduit or cable tray.
			if (DuctCaster.TryAsDuct(element) == null && PipeCast.AsPipe(element) == null && ConduitCast.AsConduit(element) == null && CableTrayCaster.TryCastToCableTray(element) == null)
			{
				return StateCodes.GetConstant(82660) != 0;
			}
			return StateCodes.GetConstant(82656) != 0;
		}
		return FabricationPartChecks.IsSupported(fabricationPart);
	}

	public static bool IsTerminalConnection(this Element element)
	{
		// A connector count that differs from the constant ends the check before any casting.
		if (Enumerable.Count(GetConnectors(element)) != StateCodes.GetConstant(82664))
		{
			return StateCodes.GetConstant(82668) != 0;
		}
		FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(element);
		if (fabricationPart != null)
		{
			return ElementMatcher.Matches(SentinelHolder021.Get(), fabricationPart);
		}
		FamilyInstance instance = FamilyInstanceCastHelper.AsFamilyInstance(element);
		if (instance != null)
		{
			// Family instances whose MEP model is a mechanical fitting are judged by part type
			// alone. Instances without one fall to the category flag.
			MechanicalFitting fitting = ObjectAsMechanicalFittingCaster.AsMechanicalFitting(SingletonHolder0905.GetMepModel(instance));
			if (fitting != null)
			{
				return (int)InstanceHolder632.GetPartType(fitting) == StateCodes.GetConstant(82672);
			}
			int category = (int)GetBuiltInCategory(instance);
			bool flag;
			if (category == StateCodes.GetConstant(82676) || category == StateCodes.GetConstant(82680))
			{
				flag = (byte)StateCodes.GetConstant(82684) != 0;
			}
			else
			{
				flag = (byte)StateCodes.GetConstant(82688) != 0;
			}
			if (flag)
			{
				return StateCodes.GetConstant(82692) != 0;
			}
		}
		return StateCodes.GetConstant(82696) != 0;
	}

	public static bool IsFabricationPartConnected(this Element element)
	{
		FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(element);
		if (fabricationPart != null)
		{
			// Fabrication parts are matched against GestureHandler.Get(). Every other element gets
			// the fixed result.
			return ElementMatcher.Matches(GestureHandler.Get(), fabricationPart);
		}
		return StateCodes.GetConstant(82736) != 0;
	}

	public static bool HasConnectors(this Element element)
	{
		// A null element uses a StateCodes value in place of a connector count, so GetConnectors
		// is never called with null.
		return ((element != null) ? Enumerable.Count(GetConnectors(element)) : StateCodes.GetConstant(82740)) > StateCodes.GetConstant(82744);
	}

	public static bool HasMultipleConnectors(this Element element)
	{
		// Null or non-connectable elements return the constant without counting connectors.
		if (element != null && IsConnectable(element))
		{
			return Enumerable.Count(GetConnectors(element)) > StateCodes.GetConstant(82748);
		}
		return StateCodes.GetConstant(82752) != 0;
	}

	public static bool IsFittingPartType(this Element element)
	{
		FabricationPart fabricationPart = FabricationPartCaster.TryAsFabricationPart(element);
		if (fabricationPart == null)
		{
			// Two slots of the array built from the StateCodes length are filled, and the
			// element's part type is tested against its contents.
			PartType partType = GetPartType(element);
			PartType[] partTypes = PartTypeArrayFactory.CreateArray(StateCodes.GetConstant(82756));
			partTypes[StateCodes.GetConstant(82760)] = (PartType)StateCodes.GetConstant(82764);
			partTypes[StateCodes.GetConstant(82768)] = (PartType)StateCodes.GetConstant(82772);
			return Sequences.IsAnyOf(partType, partTypes);
		}
		// Fabrication parts skip the part-type test and are decided by ExportSettingsCache.Check.
		return ExportSettingsCache.Check(fabricationPart);
	}

	public static Connector GetFirstConnector(this Element element)
	{
		if (!IsFittingPartType(element))
		{
			return null;
		}
		IEnumerable<Connector> connectors = GetConnectors(element);
		// The result is null when no connector passes HasConnectorInfo or when the element is not
		// a fitting part type.
		return Enumerable.FirstOrDefault(connectors, DelegateCache.Instance.HasConnectorInfo);
	}

	public static bool IsBelowLengthTolerance(this Element element, double tolerance = 0.020833333333333332)
	{
		if (element != null && IsConnectable(element))
		{
			// The location-curve length in ViewCache.View and the tolerance each pass through
			// SingletonHolder30.Round with StateCodes arguments before the <= comparison. The
			// outcome is again an indicator matched against a constant.
			return (!(SingletonHolder30.Round(InstanceHolder0553.GetLength(GetLocationCurve(element, ViewCache.View)), StateCodes.GetConstant(82776)) <= SingletonHolder30.Round(tolerance, StateCodes.GetConstant(82780))) ? 1 : 0) == StateCodes.GetConstant(82784);
		}
		return StateCodes.GetConstant(82788) != 0;
	}
}
