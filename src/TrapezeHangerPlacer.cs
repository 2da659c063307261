/*
 * Creates a trapeze hanger family instance at a hanger location and fills in its length, per-rod
 * height offsets and strut parameters from the hanging content settings. TryValidate checks that
 * GetHangerType resolves a symbol and that the elevation is acceptable; CreateHanger needs that
 * symbol, since it dereferences it without a null check. The parameter writers all target
 * this.Hanger, so they rely on it holding the created instance. Rod heights come from the sorted
 * tier items in GetRodPoint, and the length comes from BearerPoints, the tier width and the
 * rounding increment.
 */
using Autodesk.Revit.Creation;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal class TrapezeHangerPlacer : BearerWithContent
	{
		/// <summary>
		/// GetBearerPoints calls through this without a null check, so it relies on Hanger being a
		/// FamilyInstance.
		/// </summary>
		private FamilyInstance BearerInternal
		{
			get
			{
				return this.Hanger as FamilyInstance;
			}
		}

		/// <summary>
		/// The type check runs first, so a missing symbol is reported even when the elevation would
		/// also fail.
		/// </summary>
		internal override bool TryValidate(out string rootError)
		{
			rootError = null;
			if (this.GetHangerType() == null)
			{
				// The outer format call fills in the rod count first, and the resulting template
				// then receives the family and parameter names.
				if (this.HangingContent.UseStandardFamily)
				{
					rootError = string.Format(string.Format(Resources.Hanger_TrapezeParamMissing1, this.RodCount), PluginGuids.TrapezeHangerFamilyName, PluginGuids.LigatureElevationParameterName);
					return false;
				}
				rootError = string.Format(Resources.Hanger_TrapezeParamMissing2, PluginGuids.TrapezeHangerFamilyName, PluginGuids.LigatureElevationParameterName);
				return false;
			}
			// A low elevation is rejected only when the ligature is not referenced to the finished
			// floor; the message formats its limit as a length in the document's units.
			if (this.HangingContent.Elevation < StateCodes.GetDouble(38292))
			{
				if (this.Ligature.ReferenceSurface != ReferenceSurface.FinishedFloor)
				{
					rootError = string.Format(Resources.TrapezeHang_ElevationWarning, ConnectorFilters.CompareSizeValue(StateCodes.GetDouble(38304), this.DocumentInternal, SpecTypeId.Length, false));
					return false;
				}
			}
			return true;
		}

		protected override Element CreateHanger()
		{
			FamilySymbol hangerType = this.GetHangerType();
			// Revit requires a symbol to be active before instances of it can be created.
			if (!hangerType.IsActive)
			{
				hangerType.Activate();
			}
			XYZ placementPoint = this.HangerLocation.Point;
			XYZ direction = this.HangerLocation.Direction;
			// Unless the flag is set, the instance sits at the height of the lowest rod point
			// rather than at the location point's own Z.
			XYZ xyz = base.KeepStudCollarRotationAttachedToBearer ? placementPoint : ConnectorFilters.WithZ(placementPoint, this.GetRodPoint(0).Z);
			LogManager.GetLogger().Debug(string.Format("Hanger_Collar_direction :{0}", this.HangerLocation.CollarDirection));
			// Z becomes relative to the level, e.g. an absolute 12 on a level at elevation 10
			// gives 2.
			if (this.Level != null)
			{
				xyz = ConnectorFilters.WithZ(xyz, xyz.Z - this.Level.Elevation);
			}
			FamilyInstanceCreationData newHanger = new FamilyInstanceCreationData(xyz, hangerType, this.Level, this.Level, StructuralType.NonStructural);
			// The rotation is the plan angle of the direction, e.g. direction (0, 1, 0) gives
			// atan2(1, 0) = π/2.
			newHanger.RotateAngle = Math.Atan2(direction.Y, direction.X);
			newHanger.Axis = Line.CreateUnbound(xyz, XYZ.BasisZ);
			// The batch API is fed a one-item list, and only the first returned id is used.
			ElementId elementId = this.DocumentInternal.Create.NewFamilyInstances2(Sequences.YieldSingle(newHanger).ToList<FamilyInstanceCreationData>()).FirstOrDefault<ElementId>();
			if (ConnectorFilters.IsValidElementId(elementId))
			{
				return this.DocumentInternal.GetElement(elementId) as FamilyInstance;
			}
			return null;
		}

		protected override void ApplyParameters()
		{
			double length;
			// With the flag set, a fixed stored value replaces the computed length; SetLength
			// still rounds either value up.
			if (!base.KeepStudCollarRotationAttachedToBearer)
			{
				length = this.CalculateLength();
			}
			else
			{
				length = StateCodes.GetDouble(38332);
			}
			this.SetLength(length, false);
			// Rods are visited from lowest to highest; each rod after the first gets its height
			// above the previous one, e.g. Z 10, 10.5, 11 writes 0.5 to suffix 2 and 0.5 to suffix
			// 3.
			double[] array = new double[this.RodCount];
			for (int i = 0; i < this.RodCount; i++)
			{
				array[i] = this.GetRodPoint(i).Z;
				if (i != 0)
				{
					ConnectorFilters.SetParameterValue(this.Hanger, string.Format("Hang_Trapeze_StudCollarRotation_{0}", i + 1), array[i] - array[i - 1], false, ParameterScope.Instance);
				}
			}
			// All four struts are written regardless of RodCount.
			this.SetStrutType(1, this.HangingContent.Strut1.StrutType);
			this.SetStrutType(2, this.HangingContent.Strut2.StrutType);
			this.SetStrutType(3, this.HangingContent.Strut3.StrutType);
			this.SetStrutType(4, this.HangingContent.Strut4.StrutType);
			this.SetStrutVisibility(1, this.HangingContent.Strut1.StrutSize);
			this.SetStrutVisibility(2, this.HangingContent.Strut2.StrutSize);
			this.SetStrutVisibility(3, this.HangingContent.Strut3.StrutSize);
			this.SetStrutVisibility(4, this.HangingContent.Strut4.StrutSize);
			this.SetStrutOrientation(this.HangingContent.HardwareSize);
		}

		protected override void ApplyCustomParameters()
		{
			if (base.KeepStudCollarRotationAttachedToBearer)
			{
				// The elevation value comes from the owner of the first slot's connector, so
				// HangerLocation.Slots must not be empty.
				ConnectorFilters.SetParameterValue(this.Hanger, "Elevation", ConnectorFilters.GetSizeOrConnectorValue(this.HangerLocation.Slots.First<ComparableSlot>().Connector.Owner, false, false, 0.0, false), false, ParameterScope.Instance);
			}
		}

		public override double GetLength()
		{
			// Reads back the same parameter that SetLength writes.
			return this.ReadLength();
		}

		protected override double GetSpacing()
		{
			return HardwareSizeExtensions.ToSpacing(this.HangingContent.HardwareSize);
		}

		private XYZ GetRodPoint(int index)
		{
			// Items are ordered by Z ascending, so index 0 is the lowest; ElementAt throws when
			// index reaches the tier's item count.
			IEnumerable<ComparableItem> items = this.HangingContent.PlaceOnTopTier ? this.HangerLocation.TopTier.Items : this.HangerLocation.BottomTier.Items;
			ComparableItem item = items.OrderBy((ComparableItem candidate) => candidate.Point.Z).ElementAt(index);
			ContentToBearer contentToBearer;
			switch (index)
			{
			case 0:
				contentToBearer = this.HangingContent.Strut1.ContentToBearer;
				break;
			case 1:
				contentToBearer = this.HangingContent.Strut2.ContentToBearer;
				break;
			case 2:
				contentToBearer = this.HangingContent.Strut3.ContentToBearer;
				break;
			// Every index of 3 or more uses the fourth strut's setting.
			default:
				contentToBearer = this.HangingContent.Strut4.ContentToBearer;
				break;
			}
			if (contentToBearer != ContentToBearer.Top)
			{
				return item.Point;
			}
			// For top attachment the rod point is lifted from the item's bottom by the strut
			// depth, e.g. bottom Z 5 with depth 1.4375 gives 6.4375.
			return item.BottomPoint + XYZ.BasisZ * this.StrutDepth(index);
		}

		protected override IEnumerable<(int, XYZ)> GetBearerPoints()
		{
			// An iterator, so nothing is read until the caller enumerates.
			ICollection<ElementId> subComponentIds = this.BearerInternal.GetSubComponentIds();
			if (subComponentIds == null || !subComponentIds.Any<ElementId>())
			{
				yield break;
			}
			foreach (ElementId subComponentId in subComponentIds)
			{
				Element element = this.DocumentInternal.GetElement(subComponentId);
				// Sub-components without the rod-number parameter, without a point location, or
				// whose value does not parse as an integer are skipped silently.
				Parameter parameter = element.LookupParameter("HG_Rod_Number");
				if (parameter == null)
				{
					continue;
				}
				LocationPoint locationPoint = element.Location as LocationPoint;
				if (locationPoint == null)
				{
					continue;
				}
				int rodNumber;
				if (!int.TryParse(parameter.AsString(), out rodNumber))
				{
					continue;
				}
				yield return (rodNumber, locationPoint.Point);
			}
		}

		/// <summary>
		/// Depth is looked up from the strut size and halved for round struts, e.g. Size_3_1_4
		/// gives 2.25 rectangular or 1.125 round; any size not listed falls to 2.9375.
		/// </summary>
		private double StrutDepth(int index)
		{
			TrapezeHangerStrutSize trapezeHangerStrutSize;
			switch (index)
			{
			case 0:
				trapezeHangerStrutSize = this.HangingContent.Strut1.StrutSize;
				break;
			case 1:
				trapezeHangerStrutSize = this.HangingContent.Strut2.StrutSize;
				break;
			case 2:
				trapezeHangerStrutSize = this.HangingContent.Strut3.StrutSize;
				break;
			default:
				trapezeHangerStrutSize = this.HangingContent.Strut4.StrutSize;
				break;
			}
			TrapezeHangerStrutSize trapezeHangerStrutSize2 = trapezeHangerStrutSize;
			StrutType strutType;
			switch (index)
			{
			case 0:
				strutType = this.HangingContent.Strut1.StrutType;
				break;
			case 1:
				strutType = this.HangingContent.Strut2.StrutType;
				break;
			case 2:
				strutType = this.HangingContent.Strut3.StrutType;
				break;
			default:
				strutType = this.HangingContent.Strut4.StrutType;
				break;
			}
			StrutType strutType2 = strutType;
			double num;
			switch (trapezeHangerStrutSize2)
			{
			case TrapezeHangerStrutSize.Size_7_8:
				num = 0.875;
				break;
			case TrapezeHangerStrutSize.Size_2_7_16:
				num = 1.4375;
				break;
			case TrapezeHangerStrutSize.Size_3_1_4:
				num = 2.25;
				break;
			default:
				num = 2.9375;
				break;
			}
			double num2 = num;
			if (strutType2 == StrutType.Round)
			{
				num2 *= 0.5;
			}
			return num2;
		}

		private double CalculateLength()
		{
			// Both bearer points are flattened to Z = 0, so only their plan distance counts.
			XYZ xyz = ConnectorFilters.WithZ(this.BearerPoints.First<(int, XYZ)>().Item2, 0.0);
			XYZ xyz2 = ConnectorFilters.WithZ(this.BearerPoints.Last<(int, XYZ)>().Item2, 0.0);
			double distance = xyz.DistanceTo(xyz2);
			double value = ConnectorFilters.GetParameterValue<double>(this.Hanger, "QM4HG_Rotation", 0.0, ParameterScope.Instance);
			// Example: width 3, parameter value 1, distance 2 and foot plate 0.5 give 2.5, plus
			// the scaled strut overhang.
			double num2 = this.HangerLocation.TopTier.Width + value - distance + this.TrpzFootPlateElevation + StateCodes.GetDouble(38784) * this.HangingContent.StrutOverhang;
			double increment = this.HangingContent.RoundingIncrement;
			double num3 = 0.0;
			double? num4 = null;
			// An increment equal to zero within tolerance means no rounding, which also avoids
			// dividing by zero.
			if (!DoubleTolerance.AreEqual(increment, num3, num4))
			{
				// Rounds up to the next multiple; SetLength's second rounding leaves an exact
				// multiple unchanged.
				return Math.Ceiling(num2 / this.HangingContent.RoundingIncrement) * this.HangingContent.RoundingIncrement;
			}
			return num2;
		}

		private FamilySymbol GetHangerType()
		{
			// An explicit selection wins; otherwise the flag picks between a name lookup and the
			// overridable default.
			string selectedFamily = this.HangingContent.SelectedFamily;
			if (selectedFamily == null)
			{
				if (!base.KeepStudCollarRotationAttachedToBearer)
				{
					// The name template receives the rod count; the result is null if no loaded
					// symbol matches.
					return this.Symbols.FirstOrDefault((FamilySymbol symbol) => symbol.Name == string.Format(PluginGuids.TrapezeRodHangerStrutRect, this.RodCount));
				}
				return this.GetDefaultSymbol();
			}
			// The string overload of GetElement looks the element up by its unique id; a
			// non-symbol element gives null.
			return this.DocumentInternal.GetElement(selectedFamily) as FamilySymbol;
		}

		protected virtual FamilySymbol GetDefaultSymbol()
		{
			// Returning null here makes TryValidate fail whenever the flag path is taken, unless a
			// subclass overrides it.
			return null;
		}

		private double ReadLength()
		{
			return ConnectorFilters.GetParameterValue<double>(this.Hanger, "QM4HG_Rotation", 0.0, ParameterScope.Instance);
		}

		/// <summary>
		/// Unless keepExact is set, a non-zero increment rounds the length up, e.g. 10.3 with
		/// increment 0.5 gives ceiling(20.6) × 0.5 = 10.5; the written value is returned.
		/// </summary>
		private double SetLength(double length, bool keepExact)
		{
			double increment = this.HangingContent.RoundingIncrement;
			double num = 0.0;
			double? tolerance = null;
			if (!DoubleTolerance.AreEqual(increment, num, tolerance))
			{
				if (!keepExact)
				{
					length = Math.Ceiling(length / this.HangingContent.RoundingIncrement) * this.HangingContent.RoundingIncrement;
				}
			}
			ConnectorFilters.SetParameterValue(this.Hanger, "QM4HG_Rotation", length, false, ParameterScope.Instance);
			return length;
		}

		private void SetRodValue(int rodNumber, double value)
		{
			// Rod 1 uses the bare parameter name and later rods add a numeric suffix.
			string text = rodNumber == 1 ? "HG_Rod_Value" : string.Format("HG_Rod_Value_{0}", rodNumber);
			ConnectorFilters.SetParameterValue(this.Hanger, text, value, false, ParameterScope.Instance);
		}

		/// <summary>
		/// For the four listed sizes exactly one of the four flags is true, e.g. Size_2_7_16 sets
		/// only the flag ending in _75.
		/// </summary>
		private void SetStrutVisibility(int strutNumber, TrapezeHangerStrutSize strutSize)
		{
			ConnectorFilters.SetParameterValue(this.Hanger, string.Format("HG_Rod_Strut_Size_{0}", strutNumber), strutSize == TrapezeHangerStrutSize.Size_7_8, false, ParameterScope.Instance);
			ConnectorFilters.SetParameterValue(this.Hanger, string.Format("HG_Rod_Strut_Size_{0}_75", strutNumber), strutSize == TrapezeHangerStrutSize.Size_2_7_16, false, ParameterScope.Instance);
			ConnectorFilters.SetParameterValue(this.Hanger, string.Format("HG_Rod_Strut_Size_{0}_875", strutNumber), strutSize == TrapezeHangerStrutSize.Size_3_1_4, false, ParameterScope.Instance);
			ConnectorFilters.SetParameterValue(this.Hanger, string.Format("HG_Rod_Strut_Size_{0}_1625", strutNumber), strutSize == TrapezeHangerStrutSize.Size_1_5_8, false, ParameterScope.Instance);
		}

		private void SetStrutType(int strutNumber, StrutType strutType)
		{
			// A strut type other than round or rectangular leaves both flags false.
			ConnectorFilters.SetParameterValue(this.Hanger, string.Format("HG_Rod_Strut_{0}_Type_Round", strutNumber), strutType == StrutType.Round, false, ParameterScope.Instance);
			ConnectorFilters.SetParameterValue(this.Hanger, string.Format("HG_Rod_Strut_{0}_Type_Rectangular", strutNumber), strutType == StrutType.Rectangular, false, ParameterScope.Instance);
		}

		private void SetStrutOrientation(HardwareSize hardwareSize)
		{
			// Each hardware size turns on one of the three flags; any other size leaves all three
			// false.
			ConnectorFilters.SetParameterValue(this.Hanger, "QM4HG_Strut_Vertical", hardwareSize == HardwareSize.Small, false, ParameterScope.Instance);
			ConnectorFilters.SetParameterValue(this.Hanger, "QM4HG_Strut_Diagonal", hardwareSize == HardwareSize.Medium, false, ParameterScope.Instance);
			ConnectorFilters.SetParameterValue(this.Hanger, "QM4HG_Strut_Horizontal", hardwareSize == HardwareSize.Large, false, ParameterScope.Instance);
		}
	}
}
