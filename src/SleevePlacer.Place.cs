/*
 * Places one sleeve family instance for a Sleeve and reports the result as a fitting plus an
 * optional message. PlaceSleeve resolves a symbol from the sleeve's placement definition, or from
 * the manual parameters if that fails. It then either hands the sleeve to PlaceBoxOut, or creates
 * the instance itself, aligns it with AlignSleeveToFace, measures offsets and calls CommitSleeve.
 * A SleeveCalculator object carries the document, host instance, definition, origin and created
 * fitting between these steps. When the configuration flag is set, the fitting is also checked for
 * visibility in three section views.
 */
using System;
using System.Linq;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.Sleeves;

#nullable disable
namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        #region Private Methods

        /// <summary>
        /// Turns a newly created sleeve in up to three steps. First its transform axis is turned
        /// onto the face normal. A round sleeve connector is then spun about the normal toward a
        /// target point. For two part cut types, a final spin about the normal happens unless the
        /// angle already matches a target. Each step rotates the element in place, so later steps
        /// read the transform and connectors as left by earlier ones.
        /// </summary>
        private static void AlignSleeveToFace(
          FamilyInstance instance,
          PlanarFace face,
          XYZ faceNormal,
          Element sourceElement)
        {
            // The pivot point is the location point. For curve-based instances it is a point
            // evaluated on the location curve, and NullPoint.Value if there is neither.
            Location location = ElementLocation.Invoke(instance);
            LocationPoint locationPoint = LocationPointCast.AsLocationPoint(location);
            XYZ origin;
            if (locationPoint == null)
            {
                LocationCurve locationCurve = LocationCurveCast.AsLocationCurve(location);
                Curve curve = locationCurve != null ? LocationCurveGetter.Create(locationCurve) : null;
                origin = curve != null
                    ? CurveEvaluator.Create(curve, StateCodes.GetDouble(2288), StateCodes.GetInt(2296) != 0)
                    : NullPoint.Value;
            }
            else
                origin = LocationPointGetter.Invoke(locationPoint);
            Transform transform = InstanceTransform.Invoke(instance);
            // The angle is measured between a transform vector and the face normal. The first
            // rotation runs only when NumberComparer.Check accepts that angle in degrees.
            double angle = AngleCalculator.Invoke(ConnectorPointGetter.Invoke(transform), faceNormal);
            if (NumberComparer.Check(ConnectorFilters.ToDegrees(angle), StateCodes.GetDouble(2300), StateCodes.GetDouble(2308), StateCodes.GetInt(2316) != 0))
            {
                // The rotation axis passes through the origin along the normalized cross product,
                // which is perpendicular to both vectors, so rotating by the angle brings one onto
                // the other.
                XYZ otherPoint = VectorNormalizer.Invoke(VectorCross.Invoke(ConnectorPointGetter.Invoke(transform), faceNormal));
                ElementExtensions.RotateElement(instance, LineFactory.Create(origin, otherPoint), angle);
                // Regenerating here lets the transform and connector positions read below include
                // the rotation just applied.
                DocumentRegenerator.Invoke(ConduitSizeLookup.Invoke(instance));
            }
            // This axis runs through the origin along the face normal and is shared by both later
            // rotations, so they spin the sleeve about the normal without tilting it.
            Line axis = LineFactory.Create(origin, faceNormal);
            // The reference point is the origin of the source element's first connector. Item2 of
            // the coordinate-system tuple is used as that origin throughout.
            XYZ connectorOrigin = ConnectorFilters.GetCoordinateSystem(ConnectorFilters.GetConnectors(sourceElement, Array.Empty<ConnectorType>()).FirstOrDefault<Connector>()).Item2;
            // First throws if the sleeve family has no connectors, so every sleeve symbol placed
            // here must have at least one.
            Connector id = ConnectorFilters.GetConnectors(instance, Array.Empty<ConnectorType>()).First<Connector>();
            if (ConnectorShapeGetter.Invoke(id) == ConnectorProfileType.Round)
            {
                XYZ sleeveConnectorOrigin = ConnectorFilters.GetCoordinateSystem(id).Item2;
                // The target point is the face origin when a face is given, falling back to the
                // source connector origin.
                XYZ vectorTo = (face != null ? FaceOrigin.Create(face) : null) ?? connectorOrigin;
                double roundAngle = SignedAngle.Invoke(vectorTo, sleeveConnectorOrigin, VectorNormalizer.Invoke(faceNormal));
                // Rotating by the negated signed angle cancels the measured offset between the
                // sleeve connector and the target around the normal.
                ElementExtensions.RotateElement(instance, axis, -roundAngle);
            }
            PartCutType cutType = ConnectorFilters.GetCutType(sourceElement);
            // Only the two cut types named by these state codes go on to the plane-based
            // correction.
            if ((int)cutType != StateCodes.GetInt(2320) && (int)cutType != StateCodes.GetInt(2324))
                return;
            // The plane is built from the instance's three transform vectors. The source connector
            // origin, taken relative to the plane origin, is projected onto it to get an in-plane
            // direction.
            Plane plane = PlaneFactory.Create(FirstTransformVector.Invoke(transform), SecondTransformVector.Invoke(transform), ThirdTransformVector.Invoke(transform));
            XYZ vector = PointFactory.Create(PlaneOrigin.Invoke(plane), connectorOrigin);
            XYZ projected = ConnectorFilters.ProjectOnto(plane, vector);
            XYZ normal = VectorBetween.Create(projected, PlaneOrigin.Invoke(plane));
            XYZ axisVector = ThirdTransformVector.Invoke(transform);
            double planeAngle = AngleCalculator.Invoke(VectorBetween.Create(projected, PlaneOrigin.Invoke(plane)), ThirdTransformVector.Invoke(transform));
            XYZ planeNormal = VectorNormalizer.Invoke(PlaneNormal.Invoke(plane));
            XYZ crossNormal = VectorNormalizer.Invoke(VectorCross.Invoke(axisVector, normal));
            // The dot product of the plane normal with the normalized cross product gives the
            // sign, making the unsigned AngleCalculator result a signed angle.
            double num = DotProduct.Invoke(planeNormal, crossNormal) > StateCodes.GetDouble(2328) ? planeAngle : -planeAngle;
            // The signed angle in degrees is reduced modulo a state-code value. If the remainder
            // equals the target within the default tolerance, no further rotation is applied.
            double remainder = ConnectorFilters.ToDegrees(num) % StateCodes.GetDouble(2336);
            double target = StateCodes.GetDouble(2344);
            double? tolerance = new double?();
            NullableDoubleResetter.ResetNullableDouble(ref tolerance);
            if (NumberComparer.AreEqual(remainder, target, tolerance))
                return;
            ElementExtensions.RotateElement(instance, axis, num);
        }

        /// <summary>
        /// Returns the created fitting and a null message on success. On failure the fitting is
        /// null and the message explains why. A view warning can come back together with a valid
        /// fitting.
        /// </summary>
        private (FamilyInstance Fitting, string Message) PlaceSleeve(
          Document document,
          SleevesConfigurationData configuration,
          Sleeve sleeve,
          ManualSleeveParameters manualParameters,
          ViewSection firstSection,
          ViewSection secondSection,
          ViewSection thirdSection)
        {
            // The calculator holds the shared state that ComputeOffset and IsVisibleInView read
            // later, so its fields must be set before those calls.
            SleeveBuilder.SleeveCalculator calculator = new SleeveBuilder.SleeveCalculator();
            calculator.document = document;
            SleeveOpening opening = SleeveOpeningGetter.Invoke(sleeve);
            calculator.instance = SleeveInstanceGetter.Invoke(sleeve);
            calculator.definition = PlacementDefinitionGetter.Invoke(sleeve);
            calculator.origin = sleeve.SleeveOrigin;
            LogManager.Create().Write(ColumnExpressionBuilder.Create(BindingExpressionBuilder.Create(ResourceStrings.Get(20937), ElementIdAccessor.Invoke(InstanceElementGetter.Invoke(calculator.instance)), ExpansionOptionFormatter.Create(ResourceStrings.Get(21030), ElementIdAccessor.Invoke(OpeningElementGetter.Invoke(opening)), SleeveFirstDetail.Invoke(sleeve), SleeveSecondDetail.Invoke(sleeve)))));
            Logger logger = LogManager.Create();
            string str1 = ResourceStrings.Get(21067);
            string str2 = calculator.definition == null ? (string)null : DefinitionFamilyName.Create(calculator.definition);
            string str3 = ResourceStrings.Get(21084);
            string str4 = calculator.definition == null ? MessageIcons.Value : DefinitionTypeName.Create(calculator.definition);
            logger.Write(StringConcatenator.Create(str1, str2, str3, str4));
            FamilySymbol symbol = NullSymbol.Value;
            bool familyMissing = StateCodes.GetInt(2352) != 0;
            // FindOrLoadSymbol reports through familyMissing whether the definition's family could
            // not be found. If there is no definition, the flag keeps its state-code initial
            // value.
            if (calculator.definition != null)
                symbol = FindOrLoadSymbol(calculator.document, DefinitionFamilyName.Invoke(calculator.definition), DefinitionTypeName.Invoke(calculator.definition), DefinitionFamilyPath.Invoke(calculator.definition), out familyMissing, StateCodes.GetInt(2356) != 0);
            bool manualFamilyMissing;
            // Manual parameters are used only when no symbol came from the definition and they
            // match ManualSleeveDefault.Value. Their missing-family flag is not used afterwards.
            if (symbol == null && ManualParameterMatcher.Create(manualParameters, ManualSleeveDefault.Value))
                symbol = FindOrLoadSymbol(calculator.document, ManualFamilyName.Invoke(manualParameters), ManualTypeName.Invoke(manualParameters), (string) null, out manualFamilyMissing, StateCodes.GetInt(2360) != 0);
            // The failure message is chosen only by the definition lookup's flag, so a manual-only
            // failure falls to the generic missing-symbol message.
            if (symbol == null)
                return (Fitting: (FamilyInstance) null, Message: familyMissing ? BuildMissingFamilyMessage(DefinitionFamilyPath.Invoke(calculator.definition)) : MissingSymbolMessage.Create());
            // Box-out symbols are placed and positioned by PlaceBoxOut. Their display record is
            // filled from the sleeve alone, with no offset measurements.
            if (IsBoxOut(symbol))
            {
                DisplayRecord record = default (DisplayRecord);
                BoxOutPlacementDefinition boxOutDefinition = calculator.definition == null ? NullBoxOutDefinition.Value : BoxOutDefinitionCast.Create(calculator.definition);
                Sleeve[] boxOutSleeves = ColumnDescriptorArrayFactory.CreateColumnDescriptorArray(StateCodes.GetInt(2364));
                boxOutSleeves[StateCodes.GetInt(2368)] = sleeve;
                calculator.fitting = PlaceBoxOut(calculator.document, configuration, boxOutSleeves, boxOutDefinition, manualParameters);
                FamilyInstance fitting = calculator.fitting;
                SleevesConfigurationData configurationData = configuration;
                DisplayRecordReset.ResetDisplayRecord(ref record);
                DisplayRecordInitializer.Create(ref record, sleeve);
                CommitSleeve(fitting, configurationData, record, StateCodes.GetInt(2372) != 0, StateCodes.GetInt(2376) != 0);
            }
            else
            {
                // Size, both offsets and the outline flag come from the definition when there is
                // one, and from the manual parameters otherwise.
                double size = calculator.definition != null ? DefinitionSizeGetter.Create(calculator.definition) : ManualSizeGetter.Invoke(manualParameters);
                double firstOffset = calculator.definition == null ? ManualFirstOffset.Invoke(manualParameters) : calculator.ComputeOffset(StateCodes.GetInt(2380) != 0);
                double secondOffset = calculator.definition == null ? ManualSecondOffset.Invoke(manualParameters) : calculator.ComputeOffset(StateCodes.GetInt(2384) != 0);
                Sleeve[] sleeveArray = ColumnDescriptorArrayFactory.CreateColumnDescriptorArray(StateCodes.GetInt(2388));
                sleeveArray[StateCodes.GetInt(2392)] = sleeve;
                bool outlineFlag = calculator.definition == null ? ManualFlagGetter.Invoke(manualParameters) : DefinitionFlagGetter.Create(calculator.definition);
                (XYZ[] corners, _) = GetSleeveOutline(sleeveArray, size, outlineFlag);
                XYZ faceNormal = FaceNormalGetter.Invoke(SleeveFaceGetter.Invoke(sleeve));
                (Level Level, XYZ Point) placement = ResolveLevelAndPoint(configuration, calculator.origin, Sequences.YieldSingle<Element>(InstanceElementGetter.Invoke(calculator.instance)));
                // The instance is created at the resolved point and level, with the host
                // instance's element as its host.
                calculator.fitting = InstanceCreator.Invoke(DocumentCreator.Invoke(calculator.document), placement.Point, symbol, InstanceElementGetter.Invoke(calculator.instance), placement.Level, (StructuralType) StateCodes.GetInt(2396));
                AlignSleeveToFace(calculator.fitting, SleeveFaceGetter.Invoke(sleeve), faceNormal, InstanceElementGetter.Invoke(calculator.instance));
                // Regenerating before reading the fitting's transform ensures the measured offsets
                // reflect the rotations made by AlignSleeveToFace.
                DocumentRegenerator.Invoke(calculator.document);
                (double firstMeasure, double secondMeasure, double thirdMeasure) = MeasureOffsets(InstanceTransform.Invoke(calculator.fitting), SleeveFaceGetter.Invoke(sleeve), corners[0]);
                DisplayRecord record = new DisplayRecord(sleeve, firstOffset, size, secondOffset, firstMeasure, secondMeasure, thirdMeasure);
                CommitSleeve(calculator.fitting, configuration, record, StateCodes.GetInt(2400) != 0, StateCodes.GetInt(2404) != 0);
            }
            // Visibility checks need a regenerated document so the new fitting's geometry is
            // current in the section views.
            if (ConfigurationFlag.Invoke(configuration))
            {
                DocumentRegenerator.Invoke(calculator.document);
                // The warning is returned only when the combined state-code term and all three
                // section visibility results are zero.
                if ((StateCodes.GetInt(2408) | (calculator.IsVisibleInView(firstSection) ? 1 : 0) | (calculator.IsVisibleInView(secondSection) ? 1 : 0) | (calculator.IsVisibleInView(thirdSection) ? 1 : 0)) == 0)
                    return (Fitting: calculator.fitting, Message: ViewWarningMessage.Create());
            }
            return (Fitting: calculator.fitting, Message: (string) null);
        }
        #endregion
    }
}
