/*
 * Supplies conduit-specific bend geometry to BendFamilyProcessor by reading and writing named
 * parameters on a Revit FamilyInstance through ConnectorFilters. Every parameter name comes from
 * ResourceStrings, and every flag, scope and numeric constant comes from StateCodes. The
 * instance's parameters are the only state the methods share: SetStartLength, SetEndLength and the
 * Attach methods write values that the getters and IsEndFixed read back later. A flag parameter on
 * the instance reverses which end counts as the start, and both GetBaseBendLength and
 * IsStartConnector check it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Text;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex;

internal sealed class ConduitBendFamily : BendFamilyProcessor
{
	private protected override string LengthParameterName => ResourceStrings.GetString(259270);

	/// <summary>
	/// True only when the StateCodes constant is nonzero, so the setting cannot change per
	/// instance.
	/// </summary>
	private protected override bool IsAlternateLengthEnabled => StateCodes.GetConstant(74452) != 0;

	private protected override double GetBaseBendLength(FamilyInstance familyInstance, bool isStart, BendFamilyConfigurationData configuration)
	{
		string b = ResourceStrings.GetString(257542);
		string e = ResourceStrings.GetString(257375);
		// When the instance's direction flag is set, the two parameter names are swapped. With
		// isStart true, the value is then read from the name that normally belongs to the end.
		if (ConnectorFilters.GetParameterValue<bool>(familyInstance, ResourceStrings.GetString(259332), StateCodes.GetConstant(74456) != 0, (ParameterScope)StateCodes.GetConstant(74460)))
		{
			string text = e;
			e = b;
			b = text;
		}
		// The value comes from whichever name isStart selects after any swap, so callers never
		// need to check the flag themselves.
		return ConnectorFilters.GetParameterValue<double>(familyInstance, isStart ? b : e, StateCodes.GetDouble(74464), (ParameterScope)StateCodes.GetConstant(74472));
	}

	private protected override void AttachStartConnector(FamilyInstance familyInstance)
	{
		// Writes a boolean flag under LengthParameterName. SetStartLength writes the same flag
		// before it writes the total length.
		ConnectorFilters.SetParameterValue(familyInstance, LengthParameterName, StateCodes.GetConstant(74476) != 0, StateCodes.GetConstant(74480) != 0, (ParameterScope)StateCodes.GetConstant(74484));
	}

	private protected override void AttachEndConnector(FamilyInstance familyInstance)
	{
		// Sets the bend lock first and then the flag that IsEndFixed reads first.
		SetBendLock(familyInstance, StateCodes.GetConstant(74488) != 0);
		ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), StateCodes.GetConstant(74492) != 0, StateCodes.GetConstant(74496) != 0, (ParameterScope)StateCodes.GetConstant(74500));
	}

	private protected override bool IsEndFixed(FamilyInstance familyInstance)
	{
		// The second flag is consulted only when the first is set. Otherwise the result is a fixed
		// StateCodes value, whatever the second parameter holds.
		if (ConnectorFilters.GetParameterValue<bool>(familyInstance, ResourceStrings.GetString(256831), StateCodes.GetConstant(74504) != 0, (ParameterScope)StateCodes.GetConstant(74508)))
		{
			return ConnectorFilters.GetParameterValue<bool>(familyInstance, ResourceStrings.GetString(256878), StateCodes.GetConstant(74512) != 0, (ParameterScope)StateCodes.GetConstant(74516));
		}
		return StateCodes.GetConstant(74520) != 0;
	}

	internal override double GetTargetStartLength(FamilyInstance familyInstance, BendFamilyConfigurationData configuration)
	{
		double b = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257665), StateCodes.GetDouble(74524), (ParameterScope)StateCodes.GetConstant(74532));
		double e = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(258393), StateCodes.GetDouble(74536), (ParameterScope)StateCodes.GetConstant(74544));
		BendFamilyConfigurationLookupItem o = configuration.GetLookupItem(familyInstance);
		// By operator precedence, only e is divided and then subtracted, not b + e. With lookup
		// values 10 and 4, b = 2, e = 6 and divisor d, the result is 12 − 6/d.
		return SingletonHolder0296.Invoke(o) + StaticHolder0643.Invoke(o) - b - e / StateCodes.GetDouble(74548);
	}

	internal override double GetTargetLengthForConnector(FamilyInstance familyInstance, BendFamilyConfigurationData configuration)
	{
		double num = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257665), StateCodes.GetDouble(74556), (ParameterScope)StateCodes.GetConstant(74564));
		double b = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(258393), StateCodes.GetDouble(74568), (ParameterScope)StateCodes.GetConstant(74576));
		double e = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257607), StateCodes.GetDouble(74580), (ParameterScope)StateCodes.GetConstant(74588));
		// Uses the same two parameter names as GetTargetStartLength, plus a third value that is
		// divided before it is passed to StaticHolder0852. The result is then scaled by num and
		// offset by b.
		return num * StaticHolder0852.Invoke(e / StateCodes.GetDouble(74592)) + b;
	}

	private protected override bool CanAttachConnector(FamilyInstance familyInstance)
	{
		return StateCodes.GetConstant(74600) != 0;
	}

	internal override double GetStartLength(FamilyInstance familyInstance)
	{
		// Difference of two parameters. GetEndConnectorOffset returns the first of them
		// unsubtracted.
		return ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(259555), StateCodes.GetDouble(74604), (ParameterScope)StateCodes.GetConstant(74612)) - ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257665), StateCodes.GetDouble(74616), (ParameterScope)StateCodes.GetConstant(74624));
	}

	internal override void SetStartTotalLength(FamilyInstance familyInstance, double totalLength)
	{
		ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(259309), totalLength, StateCodes.GetConstant(74628) != 0, (ParameterScope)StateCodes.GetConstant(74632));
	}

	internal override void SetStartLength(FamilyInstance familyInstance, double length, bool option = false)
	{
		ConnectorFilters.SetParameterValue(familyInstance, LengthParameterName, StateCodes.GetConstant(74636) != 0, StateCodes.GetConstant(74640) != 0, (ParameterScope)StateCodes.GetConstant(74644));
		// The parameter is divided by a StateCodes divisor in the same way as in SetEndLength and
		// GetStartConnectorOffset.
		double num = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(258393), StateCodes.GetDouble(74648), (ParameterScope)StateCodes.GetConstant(74656)) / StateCodes.GetDouble(74660);
		double num2 = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257665), StateCodes.GetDouble(74668), (ParameterScope)StateCodes.GetConstant(74676));
		// Stores length plus both offsets under the name that SetStartTotalLength writes directly.
		// For length 5, num2 1 and num 0.5, the stored value is 6.5.
		ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(259309), length + num2 + num, StateCodes.GetConstant(74680) != 0, (ParameterScope)StateCodes.GetConstant(74684));
	}

	internal override double GetEndLength(FamilyInstance familyInstance)
	{
		return ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(258118), StateCodes.GetDouble(74688), (ParameterScope)StateCodes.GetConstant(74696));
	}

	internal override void SetEndLength(FamilyInstance familyInstance, double length)
	{
		double num = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(259507), StateCodes.GetDouble(74700), (ParameterScope)StateCodes.GetConstant(74708));
		double b = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(258393), StateCodes.GetDouble(74712), (ParameterScope)StateCodes.GetConstant(74720)) / StateCodes.GetDouble(74724);
		double e = ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257694), StateCodes.GetDouble(74732), (ParameterScope)StateCodes.GetConstant(74740));
		// Sum of three parameters read from the instance, with the middle one divided first. It is
		// added to the requested length below.
		double num2 = num + b + e;
		// These writes set the two flags that IsEndFixed reads, so they take effect before the new
		// length is stored.
		bool condition = ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), StateCodes.GetConstant(74744) != 0, StateCodes.GetConstant(74748) != 0, (ParameterScope)StateCodes.GetConstant(74752));
		bool condition2 = ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256878), StateCodes.GetConstant(74756) != 0, StateCodes.GetConstant(74760) != 0, (ParameterScope)StateCodes.GetConstant(74764));
		// The stored value is length + num2 plus a fixed StateCodes offset.
		ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256792), length + num2 + StateCodes.GetDouble(74768), StateCodes.GetConstant(74776) != 0, (ParameterScope)StateCodes.GetConstant(74780));
	}

	internal override bool IsStartConnector(Connector connector)
	{
		// Reads the same direction flag as GetBaseBendLength, but from the connector's owner
		// rather than a given instance.
		bool x = ConnectorFilters.GetParameterValue<bool>(ConnectorOwner.Invoke(connector), ResourceStrings.GetString(259332), StateCodes.GetConstant(74784) != 0, (ParameterScope)StateCodes.GetConstant(74788));
		bool b = RetryPolicy5.Invoke(StateHolder068.Invoke(connector));
		if (!x)
		{
			// If the flag is not set, the connector's own test is the answer unchanged.
			return b;
		}
		// If the flag is set, b is compared as 0 or 1 with a StateCodes constant. With b true, the
		// result is true only if that constant is 1.
		return (b ? 1 : 0) == StateCodes.GetConstant(74792);
	}

	internal override double GetStartConnectorOffset(FamilyInstance familyInstance)
	{
		// Subtracts only the divided second parameter, again by operator precedence.
		return ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(257844), StateCodes.GetDouble(74796), (ParameterScope)StateCodes.GetConstant(74804)) - ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(258393), StateCodes.GetDouble(74808), (ParameterScope)StateCodes.GetConstant(74816)) / StateCodes.GetDouble(74820);
	}

	internal override double GetEndConnectorOffset(FamilyInstance familyInstance)
	{
		return ConnectorFilters.GetParameterValue<double>(familyInstance, ResourceStrings.GetString(259555), StateCodes.GetDouble(74828), (ParameterScope)StateCodes.GetConstant(74836));
	}

	internal override bool IsConnectedToConduit(Connector connector)
	{
		// Returns a fixed StateCodes value for every connector.
		return StateCodes.GetConstant(74840) != 0;
	}

	internal override double GetBaseLength(FamilyInstance familyInstance)
	{
		// Returns a fixed StateCodes value for every instance, so base length never depends on
		// instance parameters.
		return StateCodes.GetDouble(74844);
	}

	/// <summary>
	/// Writes nothing, so GetBaseLength keeps reporting its fixed value.
	/// </summary>
	internal override void SetBaseLength(FamilyInstance familyInstance, double baseLength)
	{
	}
}
