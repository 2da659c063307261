/*
 * Holds the values for one span adjustment and tests whether a Revit element matches it by its
 * parameters. MatchesElement runs a fixed set of parameter checks through
 * ConnectorFilters.HasParameterValue and combines them into one bool. Each check pairs a parameter
 * name from ResourceStrings with a value that a holder class reads from this instance. The four
 * double properties are plain storage with no logic of their own.
 */
namespace alleBex
{
	/// <summary>
	/// Only MatchesElement is overridden from FittingSpecification, and the empty constructor
	/// leaves every field at its default.
	/// </summary>
	internal sealed class SpanAdjustment : FittingSpecification
	{
		public SpanAdjustment()
		{
		}

		/// <summary>
		/// Deduct, CenterCalc, End1 and End2 are plain wrappers over their fields: any double,
		/// including negative values or NaN, is stored and returned unchanged.
		/// </summary>
		internal double Deduct
		{
			get
			{
				return this.deduct;
			}
			set
			{
				this.deduct = value;
			}
		}

		internal double CenterCalc
		{
			get
			{
				return this.centerCalc;
			}
			set
			{
				this.centerCalc = value;
			}
		}

		internal double End1
		{
			get
			{
				return this.end1;
			}
			set
			{
				this.end1 = value;
			}
		}

		internal double End2
		{
			get
			{
				return this.end2;
			}
			set
			{
				this.end2 = value;
			}
		}

		/// <summary>
		/// Returns true only when all seventeen HasParameterValue checks pass and a mask constant
		/// lets the first fifteen through. Each check gets the element, a parameter name, an
		/// expected value taken from this instance, a flag (true when a StateCodes constant is
		/// non-zero) and a ParameterScope cast from another constant.
		/// </summary>
		internal override bool MatchesElement(Autodesk.Revit.DB.Element element)
		{
			// Non-short-circuit & is used throughout, so all seventeen lookups always run, even
			// after one has failed. The first fifteen results become 1 or 0 and are ANDed with the
			// integer from GetConstant(59680). If any of them is false, the product is 0 and the
			// whole method returns false. If all are true, the product reduces to that constant &
			// 1, so only the constant's lowest bit decides. StaticHolder607's value is checked
			// against two different parameter names.
			return (StateCodes.GetConstant(59680) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(104488), SingletonHolder0242.GetValue(this), StateCodes.GetConstant(59684) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59688)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257607), SingletonHolder0242.GetValue(this), StateCodes.GetConstant(59692) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59696)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257665), InstanceHolder0124.GetValue(this), StateCodes.GetConstant(59700) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59704)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(259408), StaticHolder0233.GetValue(this), StateCodes.GetConstant(59708) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59712)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257727), Yardang.GetValue(this), StateCodes.GetConstant(59716) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59720)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257766), SingletonHolder09210.GetValue(this), StateCodes.GetConstant(59724) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59728)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257805), SelfHolder060.GetValue(this), StateCodes.GetConstant(59732) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59736)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257844), ParameterHostG.GetValue(this), StateCodes.GetConstant(59740) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59744)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(257922), SingletonHolder0387.GetValue(this), StateCodes.GetConstant(59748) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59752)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(260400), InstanceHolder0424.GetValue(this), StateCodes.GetConstant(59756) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59760)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(260429), SelfInstanceHolder40.GetValue(this), StateCodes.GetConstant(59764) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59768)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(260440), ParameterHostK.GetValue(this), StateCodes.GetConstant(59772) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59776)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(258393), SelfHolder0582.GetValue(this), StateCodes.GetConstant(59780) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59784)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(256792), StaticHolder607.GetValue(this), StateCodes.GetConstant(59788) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59792)) ? 1 : 0) & (ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(57320), SlotHolder20.GetValue(this), StateCodes.GetConstant(59796) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59800)) ? 1 : 0)) != 0 & ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(258442), StaticHolder607.GetValue(this), StateCodes.GetConstant(59804) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59808)) & ConnectorFilters.HasParameterValue(element, ResourceStrings.GetString(258648), InstanceHolder1075.GetValue(this), StateCodes.GetConstant(59812) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59816));
		}

		/// <summary>
		/// These fields are 0.0 until a setter runs, and MatchesElement does not read them
		/// directly.
		/// </summary>
		private double deduct;

		private double centerCalc;

		private double end1;

		private double end2;
	}
}
