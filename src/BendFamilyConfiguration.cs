/*
 * Reads and writes a bend family instance's parameters through ConnectorFilters to override the
 * start, end and base length handling of BendFamilyProcessor; every parameter name comes from
 * ResourceStrings and every flag, scope and fixed number from StateCodes. The length setters share
 * one pattern: read a target parameter and the current length, take their difference, and write
 * that difference plus the requested length into the resource 256792 parameter. The bend lock
 * state and the resource 256831 flag decide whether SetStartLength adjusts and whether
 * SetBaseLength does anything. Connector checks in IsStartConnector and IsConnectedToConduit both
 * build on RetryPolicy5 over StateHolder068.
 */
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
	internal sealed class BendFamilyConfiguration : BendFamilyProcessor
	{
		/// <summary>
		/// Parameter name shared by AttachStartConnector and SetStartLength, looked up from
		/// ResourceStrings on every read.
		/// </summary>
		private protected override string LengthParameterName
		{
			get
			{
				return ResourceStrings.GetString(257017);
			}
		}

		public BendFamilyConfiguration()
		{
		}

		private protected override void AttachStartConnector(FamilyInstance familyInstance)
		{
			ConnectorFilters.SetParameterValue(familyInstance, LengthParameterName, (object)(StateCodes.GetConstant(75296) != 0), StateCodes.GetConstant(75300) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75304));
		}

		private protected override void AttachEndConnector(FamilyInstance familyInstance)
		{
			// The bend lock is set before the resource 256831 flag is written, so that flag write
			// happens after the lock change.
			SetBendLock(familyInstance, StateCodes.GetConstant(75308) != 0);
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), (object)(StateCodes.GetConstant(75312) != 0), StateCodes.GetConstant(75316) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75320));
		}

		/// <summary>
		/// The answer comes only from a StateCodes constant and does not depend on the instance.
		/// </summary>
		private protected override bool CanAttachConnector(FamilyInstance familyInstance)
		{
			return StateCodes.GetConstant(75324) != 0;
		}

		internal override double GetStartLength(FamilyInstance familyInstance)
		{
			return ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(258147), StateCodes.GetDouble(75328), (ParameterScope)(byte)StateCodes.GetConstant(75336));
		}

		internal override void SetStartLength(FamilyInstance familyInstance, double length, bool skipAdjustment = false)
		{
			// Captured before any write, because the SetBendLock call inside the adjustment can
			// change the lock, while the check further down must use the state from entry.
			bool hasBendLock = HasBendLock(familyInstance);
			if (!skipAdjustment)
			{
				// Adjusts only when the resource 256831 flag reads true or a bend lock is present;
				// with skipAdjustment set, only the two writes at the end run.
				if (ConnectorFilters.GetParameterValue<bool>((Element)familyInstance, ResourceStrings.GetString(256831), StateCodes.GetConstant(75340) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75344)) || hasBendLock)
				{
					double targetLength = ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(258290), StateCodes.GetDouble(75348), (ParameterScope)(byte)StateCodes.GetConstant(75356));
					if (hasBendLock)
					{
						SetBendLock(familyInstance, StateCodes.GetConstant(75360) != 0);
						ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), (object)(StateCodes.GetConstant(75364) != 0), StateCodes.GetConstant(75368) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75372));
					}
					// Read after the lock and flag writes above. For example, a target of 10, a
					// current length of 4 and a requested length of 3 write 10 − 4 + 3 = 9.
					double currentLength = GetStartLength(familyInstance);
					double num = targetLength - currentLength;
					ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256792), (object)(num + length), StateCodes.GetConstant(75376) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75380));
				}
			}
			// These two writes happen whether or not the adjustment ran, so the requested length
			// always lands in the resource 256761 parameter.
			ConnectorFilters.SetParameterValue(familyInstance, LengthParameterName, (object)(StateCodes.GetConstant(75384) != 0), StateCodes.GetConstant(75388) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75392));
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256761), (object)length, StateCodes.GetConstant(75396) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75400));
		}

		internal override double GetEndLength(FamilyInstance familyInstance)
		{
			return ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(258118), StateCodes.GetDouble(75404), (ParameterScope)(byte)StateCodes.GetConstant(75412));
		}

		internal override void SetEndLength(FamilyInstance familyInstance, double length)
		{
			// Uses the same target-minus-current pattern as SetStartLength, but with no lock or
			// flag check. For example, a target of 8, a current end length of 5 and a requested
			// length of 2 write 5 into resource 256792.
			double targetLength = ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(257727), StateCodes.GetDouble(75416), (ParameterScope)(byte)StateCodes.GetConstant(75424));
			double currentLength = GetEndLength(familyInstance);
			double num = targetLength - currentLength;
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), (object)(StateCodes.GetConstant(75428) != 0), StateCodes.GetConstant(75432) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75436));
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), (object)(StateCodes.GetConstant(75440) != 0), StateCodes.GetConstant(75444) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75448));
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256792), (object)(num + length), StateCodes.GetConstant(75452) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75456));
		}

		internal override bool IsStartConnector(Connector connector)
		{
			// Converts the shared connector test to 1 or 0 and compares it with a StateCodes
			// constant. A constant of 1 gives the same result as IsConnectedToConduit, 0 gives its
			// negation, and any other value gives false.
			return (RetryPolicy5.Invoke(StateHolder068.Invoke(connector)) ? 1 : 0) == StateCodes.GetConstant(75460);
		}

		internal override double GetStartConnectorOffset(FamilyInstance familyInstance)
		{
			// The subtracted term is exactly what GetEndConnectorOffset returns. For example,
			// readings of 12 and 5 give a start offset of 7 and an end offset of 5.
			return ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(257727), StateCodes.GetDouble(75464), (ParameterScope)(byte)StateCodes.GetConstant(75472)) - ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(260193), StateCodes.GetDouble(75476), (ParameterScope)(byte)StateCodes.GetConstant(75484));
		}

		internal override double GetEndConnectorOffset(FamilyInstance familyInstance)
		{
			return ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(260193), StateCodes.GetDouble(75488), (ParameterScope)(byte)StateCodes.GetConstant(75496));
		}

		internal override bool IsConnectedToConduit(Connector connector)
		{
			return RetryPolicy5.Invoke(StateHolder068.Invoke(connector));
		}

		internal override double GetBaseLength(FamilyInstance familyInstance)
		{
			// A fixed value from StateCodes, the same for every instance.
			return StateCodes.GetDouble(75500);
		}

		internal override void SetBaseLength(FamilyInstance familyInstance, double baseLength)
		{
			// Nothing changes while a bend lock is present or the resource 256831 flag is already
			// set. Otherwise the resource 257727 value is copied into resource 256792, and then
			// the flag is written.
			if (HasBendLock(familyInstance) || ConnectorFilters.GetParameterValue<bool>((Element)familyInstance, ResourceStrings.GetString(256831), StateCodes.GetConstant(75508) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75512)))
			{
				return;
			}
			double currentLength = ConnectorFilters.GetParameterValue<double>((Element)familyInstance, ResourceStrings.GetString(257727), StateCodes.GetDouble(75516), (ParameterScope)(byte)StateCodes.GetConstant(75524));
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256792), (object)currentLength, StateCodes.GetConstant(75528) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75532));
			ConnectorFilters.SetParameterValue(familyInstance, ResourceStrings.GetString(256831), (object)(StateCodes.GetConstant(75536) != 0), StateCodes.GetConstant(75540) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75544));
		}

		private protected override bool IsEndFixed(FamilyInstance familyInstance)
		{
			// When the resource 256831 flag is false, the resource 256878 parameter decides; when
			// it is true, a StateCodes constant decides.
			if (!ConnectorFilters.GetParameterValue<bool>((Element)familyInstance, ResourceStrings.GetString(256831), StateCodes.GetConstant(75548) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75552)))
			{
				return ConnectorFilters.GetParameterValue<bool>((Element)familyInstance, ResourceStrings.GetString(256878), StateCodes.GetConstant(75556) != 0, (ParameterScope)(byte)StateCodes.GetConstant(75560));
			}
			return StateCodes.GetConstant(75564) != 0;
		}

		internal override double GetTargetStartLength(FamilyInstance familyInstance, BendFamilyConfigurationData configurationData)
		{
			// The target is the sum of two values that Iron and StaticHolder0643 take from the
			// lookup item matched to this instance.
			BendFamilyConfigurationLookupItem value = configurationData.GetLookupItem(familyInstance);
			return Iron.Invoke(value) + StaticHolder0643.Invoke(value);
		}
	}
}
