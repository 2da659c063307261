/*
 * Lets the bend processor drive a bend fitting entirely through named instance parameters, read
 * and written with ConnectorFilters, with names from ResourceStrings and flags, defaults and
 * scopes from StateCodes. A boolean flip parameter decides which of two length parameters counts
 * as the start side and which as the end side, so start and end swap when it changes. Length
 * setters add an offset derived from radius, halved diameter and angle, then write boolean
 * parameters before the length value itself. The only state is the instance's own parameters, so
 * the getters see whatever the setters last wrote.
 */
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.SystemFamilies;
using System.Text;

namespace alleBex
{
	sealed class BendFitting : BendFamilyProcessor
	{
		public BendFitting() : base() { }
		/// <summary>
		/// Same parameter name that SetStartLength and SetStartTotalLength write a flag to, so
		/// AttachStartConnector and those setters touch one parameter.
		/// </summary>
		private protected override string LengthParameterName
		{
			get
			{
				return ResourceStrings.GetString(259270);
			}
		}
		/// <summary>
		/// Runs before a bend update and only writes one boolean parameter; the value, the second
		/// flag and the scope all come from StateCodes.
		/// </summary>
		private protected override void OnBeforeBendUpdate(FamilyInstance fi)
		{
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(260365), StateCodes.GetConstant(73400) != 0, StateCodes.GetConstant(73404) != 0, (ParameterScope)StateCodes.GetConstant(73408));
		}
		private protected override void AttachStartConnector(FamilyInstance fi)
		{
			ConnectorFilters.SetParamValue(fi, LengthParameterName, StateCodes.GetConstant(73412) != 0, StateCodes.GetConstant(73416) != 0, (ParameterScope)StateCodes.GetConstant(73420));
		}
		private protected override void AttachEndConnector(FamilyInstance fi)
		{
			// The bend lock is set first, then the boolean parameter that SetEndLength also writes
			// before its length.
			SetBendLock(fi, StateCodes.GetConstant(73424) != 0);
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(260305), StateCodes.GetConstant(73428) != 0, StateCodes.GetConstant(73432) != 0, (ParameterScope)StateCodes.GetConstant(73436));
		}
		/// <summary>
		/// Reads a boolean and writes back a value built from it: if the StateCodes constant is 1
		/// the current value is written again, if it is 0 its negation is written, and any other
		/// constant always writes false. The result is whatever SetParamValue reports.
		/// </summary>
		private protected override bool CanAttachConnector(FamilyInstance fi)
		{
			string paramName = ResourceStrings.GetString(257099);
			bool currentValue = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(257099), StateCodes.GetConstant(73440) != 0, (ParameterScope)StateCodes.GetConstant(73444));
			return ConnectorFilters.SetParamValue(fi, paramName, (currentValue ? 1 : 0) == StateCodes.GetConstant(73448), StateCodes.GetConstant(73452) != 0, (ParameterScope)StateCodes.GetConstant(73456));
		}
		internal override double GetStartLength(FamilyInstance fi)
		{
			// Start and end getters read the same flip parameter; with it false, start reads the
			// 260440 parameter and end reads 260429, and setting it swaps them.
			bool flipped = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(260263), StateCodes.GetConstant(73460) != 0, (ParameterScope)StateCodes.GetConstant(73464));
			string paramName = flipped ? ResourceStrings.GetString(260429) : ResourceStrings.GetString(260440);
			return ConnectorFilters.GetParamValue<double>(fi, paramName, StateCodes.GetDouble(73468), (ParameterScope)StateCodes.GetConstant(73476));
		}
		internal override void SetStartLength(FamilyInstance fi, double length, bool scaleDistances = false)
		{
			// Diameter is halved by a StateCodes divisor and added to radius below, so a change to
			// either parameter moves the offset.
			double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(73480), (ParameterScope)StateCodes.GetConstant(73488));
			double halfDiameter = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(258393), StateCodes.GetDouble(73492), (ParameterScope)StateCodes.GetConstant(73500)) / StateCodes.GetDouble(73504);
			double angle = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(104488), StateCodes.GetDouble(73512), (ParameterScope)StateCodes.GetConstant(73520));
			// Offset is (radius + halved diameter) times the StaticHolder0852 result for the
			// scaled angle; with radius 2 and halved diameter 0.5 the factor is 2.5.
			double offset = (radius + halfDiameter) * StaticHolder0852.Call(angle / StateCodes.GetDouble(73524));
			// A flag goes into the parameter named by LengthParameterName before the length is
			// written.
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(259270), StateCodes.GetConstant(73532) != 0, StateCodes.GetConstant(73536) != 0, (ParameterScope)StateCodes.GetConstant(73540));
			// Stores offset plus the requested length, while SetStartTotalLength writes its value
			// to the same parameter unchanged, so a length of L here equals a total of L + offset
			// there. The scaleDistances argument is not read.
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(259309), offset + length, StateCodes.GetConstant(73544) != 0, (ParameterScope)StateCodes.GetConstant(73548));
		}
		internal override double GetEndLength(FamilyInstance fi)
		{
			bool flipped = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(260263), StateCodes.GetConstant(73552) != 0, (ParameterScope)StateCodes.GetConstant(73556));
			// Mapping is the reverse of GetStartLength, so the two never read the same parameter
			// for one flip state.
			string paramName = flipped ? ResourceStrings.GetString(260440) : ResourceStrings.GetString(260429);
			return ConnectorFilters.GetParamValue<double>(fi, paramName, StateCodes.GetDouble(73560), (ParameterScope)StateCodes.GetConstant(73568));
		}
		internal override void SetEndLength(FamilyInstance fi, double length)
		{
			double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(73572), (ParameterScope)StateCodes.GetConstant(73580));
			double halfDiameter = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(258393), StateCodes.GetDouble(73584), (ParameterScope)StateCodes.GetConstant(73592)) / StateCodes.GetDouble(73596);
			double angle = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(104488), StateCodes.GetDouble(73604), (ParameterScope)StateCodes.GetConstant(73612));
			double offset = (radius + halfDiameter) * StaticHolder0852.Call(angle / StateCodes.GetDouble(73616));
			// Two flags are written before the length; SetEndTotalLength writes the second of them
			// as well, and IsEndFixed reads it.
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(260305), StateCodes.GetConstant(73624) != 0, StateCodes.GetConstant(73628) != 0, (ParameterScope)StateCodes.GetConstant(73632));
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(256878), StateCodes.GetConstant(73636) != 0, StateCodes.GetConstant(73640) != 0, (ParameterScope)StateCodes.GetConstant(73644));
			// As on the start side, offset plus length is stored, here in the 260342 parameter
			// that SetEndTotalLength also writes.
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(260342), offset + length, StateCodes.GetConstant(73648) != 0, (ParameterScope)StateCodes.GetConstant(73652));
		}
		internal override double GetStartConnectorOffset(FamilyInstance fi)
		{
			bool flipped = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(260263), StateCodes.GetConstant(73656) != 0, (ParameterScope)StateCodes.GetConstant(73660));
			double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(73664), (ParameterScope)StateCodes.GetConstant(73672));
			double angle = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(104488), StateCodes.GetDouble(73676), (ParameterScope)StateCodes.GetConstant(73684));
			// Only radius times the angle factor; the halved diameter used by the setters is left
			// out of this offset.
			double offset = radius * StaticHolder0852.Call(angle / StateCodes.GetDouble(73688));
			// Picks the length parameter with the same flip mapping that GetEndLength uses, then
			// adds the offset.
			string paramName = flipped ? ResourceStrings.GetString(260440) : ResourceStrings.GetString(260429);
			return ConnectorFilters.GetParamValue<double>(fi, paramName, StateCodes.GetDouble(73696), (ParameterScope)StateCodes.GetConstant(73704)) + offset;
		}
		internal override double GetEndConnectorOffset(FamilyInstance fi)
		{
			bool flipped = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(260263), StateCodes.GetConstant(73708) != 0, (ParameterScope)StateCodes.GetConstant(73712));
			double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(73716), (ParameterScope)StateCodes.GetConstant(73724));
			double angle = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(104488), StateCodes.GetDouble(73728), (ParameterScope)StateCodes.GetConstant(73736));
			double offset = radius * StaticHolder0852.Call(angle / StateCodes.GetDouble(73740));
			// Uses the same flip mapping as GetStartLength, plus radius times the angle factor.
			return ConnectorFilters.GetParamValue<double>(fi, flipped ? ResourceStrings.GetString(260429) : ResourceStrings.GetString(260440), StateCodes.GetDouble(73748), (ParameterScope)StateCodes.GetConstant(73756)) + offset;
		}
		internal override double GetStartTotalLength(FamilyInstance fi)
		{
			bool flipped = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(260263), StateCodes.GetConstant(73760) != 0, (ParameterScope)StateCodes.GetConstant(73764));
			double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(73768), (ParameterScope)StateCodes.GetConstant(73776));
			double angle = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(104488), StateCodes.GetDouble(73780), (ParameterScope)StateCodes.GetConstant(73788));
			// A built-in parameter, read through CamelCaseNaming and SingletonHolder01210 and
			// divided by a constant, is added to radius here where the setters add the halved
			// named diameter parameter.
			double offset = (SingletonHolder01210.Invoke(CamelCaseNaming.Invoke(fi, (BuiltInParameter)StateCodes.GetConstant(73792))) / StateCodes.GetDouble(73796) + radius) * StaticHolder0852.Call(angle / StateCodes.GetDouble(73804));
			string paramName = flipped ? ResourceStrings.GetString(260429) : ResourceStrings.GetString(260440);
			return ConnectorFilters.GetParamValue<double>(fi, paramName, StateCodes.GetDouble(73812), (ParameterScope)StateCodes.GetConstant(73820)) + offset;
		}
		/// <summary>
		/// Writes the total directly with no offset added, after the same flag write SetStartLength
		/// does.
		/// </summary>
		internal override void SetStartTotalLength(FamilyInstance fi, double totalLength)
		{
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(259270), StateCodes.GetConstant(73824) != 0, StateCodes.GetConstant(73828) != 0, (ParameterScope)StateCodes.GetConstant(73832));
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(259309), totalLength, StateCodes.GetConstant(73836) != 0, (ParameterScope)StateCodes.GetConstant(73840));
		}
		/// <summary>
		/// Mirror of GetStartTotalLength with the flip mapping reversed.
		/// </summary>
		internal override double GetEndTotalLength(FamilyInstance fi)
		{
			bool flipped = ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(260263), StateCodes.GetConstant(73844) != 0, (ParameterScope)StateCodes.GetConstant(73848));
			double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(73852), (ParameterScope)StateCodes.GetConstant(73860));
			double angle = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(104488), StateCodes.GetDouble(73864), (ParameterScope)StateCodes.GetConstant(73872));
			double offset = (SingletonHolder01210.Invoke(CamelCaseNaming.Invoke(fi, (BuiltInParameter)StateCodes.GetConstant(73876))) / StateCodes.GetDouble(73880) + radius) * StaticHolder0852.Call(angle / StateCodes.GetDouble(73888));
			string paramName = flipped ? ResourceStrings.GetString(260440) : ResourceStrings.GetString(260429);
			return ConnectorFilters.GetParamValue<double>(fi, paramName, StateCodes.GetDouble(73896), (ParameterScope)StateCodes.GetConstant(73904)) + offset;
		}
		internal override void SetEndTotalLength(FamilyInstance fi, double totalLength)
		{
			// Writes both flags that IsEndFixed checks, then the total to the parameter
			// SetEndLength also fills.
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(256878), StateCodes.GetConstant(73908) != 0, StateCodes.GetConstant(73912) != 0, (ParameterScope)StateCodes.GetConstant(73916));
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(305839), StateCodes.GetConstant(73920) != 0, StateCodes.GetConstant(73924) != 0, (ParameterScope)StateCodes.GetConstant(73928));
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(260342), totalLength, StateCodes.GetConstant(73932) != 0, (ParameterScope)StateCodes.GetConstant(73936));
		}
		/// <summary>
		/// Returns a constant from StateCodes; the connector is not inspected.
		/// </summary>
		internal override bool IsConnectedToConduit(Connector connector)
		{
			return StateCodes.GetConstant(73940) != 0;
		}
		internal override void SetBendRadius(FamilyInstance fi, double value)
		{
			// Writes the parameter that the offset and length methods read into radius, so every
			// computed offset follows this value.
			ConnectorFilters.SetParamValue(fi, ResourceStrings.GetString(257665), value, StateCodes.GetConstant(73944) != 0, (ParameterScope)StateCodes.GetConstant(73948));
		}
		internal override double GetBaseLength(FamilyInstance fi)
		{
			// Returns a constant from StateCodes whatever the instance holds.
			return StateCodes.GetDouble(73952);
		}
		internal override void SetBaseLength(FamilyInstance fi, double length)
		{
		}
		internal override bool IsStartConnector(Connector connector)
		{
			// Flip flag is read from the connector's owning instance, not from the connector.
			bool flipped = ConnectorFilters.GetParamValue<bool>(ConnectorOwner.Invoke(connector), ResourceStrings.GetString(260263), StateCodes.GetConstant(73960) != 0, (ParameterScope)StateCodes.GetConstant(73964));
			// A connector counts as the start one when the value derived from it matches the flip
			// flag, so flipping the instance swaps which connector is start.
			return RetryPolicy5.Invoke(StateHolder068.Invoke(connector)) == flipped;
		}
		private protected override bool IsEndFixed(FamilyInstance fi)
		{
			// Reads the two flags that SetEndLength and SetEndTotalLength write; when the first is
			// true, the result is a fixed constant.
			if (!ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(256878), StateCodes.GetConstant(73968) != 0, (ParameterScope)StateCodes.GetConstant(73972)))
			{
				// With the first flag false, the second flag as 0 or 1 is compared with a
				// constant, giving either the flag or its negation.
				return (ConnectorFilters.GetParamValue<bool>(fi, ResourceStrings.GetString(305839), StateCodes.GetConstant(73976) != 0, (ParameterScope)StateCodes.GetConstant(73980)) ? 1 : 0) == StateCodes.GetConstant(73984);
			}
			return StateCodes.GetConstant(73988) != 0;
		}
		internal override double GetTargetStartLength(FamilyInstance fi, BendFamilyConfigurationData settings)
		{
			BendFamilyConfigurationLookupItem bendFamilyConfigurationLookupItem = settings.GetLookupItem(fi);
			// This value is in radians, since it is converted to degrees before the test.
			double paramDoubleValue = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257607), StateCodes.GetDouble(73992), (ParameterScope)StateCodes.GetConstant(74000));
			// Degrees go through SingletonHolter30 with a constant and are cast to int, which
			// truncates toward zero, so nearby values can fall on the same integer before the
			// comparison.
			if ((int)SingletonHolder30.Call(ConnectorFilters.ConvertRadiansToDegrees(paramDoubleValue), StateCodes.GetConstant(74004)) == StateCodes.GetConstant(74008))
			{
				double radius = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(257665), StateCodes.GetDouble(74012), (ParameterScope)StateCodes.GetConstant(74020));
				double halfDiameter = ConnectorFilters.GetParamValue<double>(fi, ResourceStrings.GetString(258393), StateCodes.GetDouble(74024), (ParameterScope)StateCodes.GetConstant(74032)) / StateCodes.GetDouble(74036);
				BendGeometry bendGeometry = new BendGeometry(paramDoubleValue, radius, halfDiameter);
				// Two lookup values are summed; the second is also part of the fallback sum below.
				double dblValue = SingletonHolder0296.Invoke(bendFamilyConfigurationLookupItem) + StaticHolder0643.Invoke(bendFamilyConfigurationLookupItem);
				// Only on the matching branch does BendGeometry, built from the radian value,
				// radius and halved diameter, adjust the summed distance.
				return bendGeometry.ComputeAdjustedDistance(dblValue);
			}
			// Otherwise the result is a different lookup value plus the shared one, with no
			// geometry adjustment.
			return Iron.Invoke(bendFamilyConfigurationLookupItem) + StaticHolder0643.Invoke(bendFamilyConfigurationLookupItem);
		}
	}
}
