/*
 * Replaces a run of conduit, fitting, middle conduit, fitting and conduit with one new fitting
 * inside a Revit external command. CreateRouteFitting and CreateStraightFitting both start with
 * TryGetRouteGeometry, which finds the two outer connectors, the connectors joined to them, and
 * the points where their lines meet the lines of the middle conduit's connectors. Each path then
 * deletes the old elements in one transaction, creates the fitting between the two connected
 * connectors, and edits its parameters or position in further transactions. The nested classes
 * hold the values each path computes, so their parameterless methods can be passed to
 * RunInTransaction as actions. IsConnectorAligned is a separate static check on one fitting's
 * connector directions.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for the command, so every model
    /// change below goes through ConnectorFilters.RunInTransaction.
    /// </summary>
    [Transaction( TransactionMode.Manual )]
    [Regeneration( RegenerationOption.Manual )]
    internal sealed class ConduitRouterButton : CommandBase
    {
        /// <summary>
        /// Shared state for CreateRouteFitting, filled step by step before each method is run as a
        /// transaction action. RemoveElementIds needs FirstFitting and ElementIds; the parameter
        /// methods need CreatedFitting and Length; AlignToLine needs Placer, SecondLine and
        /// Distance; PlaceOnPlane needs Placer, FirstLine, ConnectorLine, MidLine and CutPlane;
        /// PlaceFittingEnds needs CreatedFitting, Point, EndPoint, ConduitId and Connector.
        /// </summary>
        private sealed class RouteContext
        {
            public ElementId[] ElementIds;
            public FamilyInstance FirstFitting;
            public FamilyInstance CreatedFitting;
            /// <summary>
            /// Filled from AngleCalculator in CreateRouteFitting, then possibly reduced by a
            /// StateCodes offset before ApplyAlternateParameters writes it to the fitting.
            /// </summary>
            public double Length;
            public FittingPlacer Placer;
            public Line SecondLine;
            public double Distance;
            public Line FirstLine;
            public Line ConnectorLine;
            public Line MidLine;
            public Plane CutPlane;
            public XYZ Point;
            public XYZ EndPoint;
            public ElementId ConduitId;
            /// <summary>
            /// The connector joined to the first outer connector, so it sits on the neighbouring
            /// element that stays after the delete; the new fitting is created from it.
            /// </summary>
            public Connector Connector;

            internal void RemoveElementIds()
            {
                // The document is taken from FirstFitting, so this must run while that reference
                // is still set; it removes every id gathered from the five chain elements.
                ICollection<ElementId> rejectedIds = ElementDeleter.Invoke( ConduitSizeLookup.Invoke( FirstFitting ), ElementIds );
            }

            /// <summary>
            /// Used when Length is almost equal to the StateCodes reference value, so only one flag
            /// parameter is set and no length is written.
            /// </summary>
            internal void ApplyDefaultParameters()
            {
                ConnectorFilters.SetParameterValue( CreatedFitting,
                                                    ResourceStrings.GetString( 257208 ),
                                                    StateCodes.GetInt( 133752 ) != 0,
                                                    StateCodes.GetInt( 133756 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133760 ) );
            }

            /// <summary>
            /// Sets a flag parameter, then writes Length, already adjusted by CreateRouteFitting,
            /// into the second named parameter.
            /// </summary>
            internal void ApplyAlternateParameters()
            {
                ConnectorFilters.SetParameterValue( CreatedFitting,
                                                    ResourceStrings.GetString( 256558 ),
                                                    StateCodes.GetInt( 133764 ) != 0,
                                                    StateCodes.GetInt( 133768 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133772 ) );
                ConnectorFilters.SetParameterValue( CreatedFitting,
                                                    ResourceStrings.GetString( 256591 ),
                                                    Length,
                                                    StateCodes.GetInt( 133776 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133780 ) );
            }

            /// <summary>
            /// Thin wrapper so the FittingPlacer call can be passed to RunInTransaction as a
            /// parameterless action.
            /// </summary>
            internal void AlignToLine()
            {
                Placer.AlignToLine( SecondLine, Distance );
            }

            /// <summary>
            /// Runs in its own transaction after AlignToLine has committed, so it starts from the
            /// aligned position.
            /// </summary>
            internal void PlaceOnPlane()
            {
                Placer.PlaceOnPlane( FirstLine, ConnectorLine, MidLine, CutPlane );
            }

            internal void PlaceFittingEnds()
            {
                // Point is the offset found from the points ld and ff in CreateRouteFitting, and
                // it is applied to the fitting first.
                ElementExtensions.MoveElement( CreatedFitting, Point );
                // EndPoint is only replaced when the first conduit was null and the neighbouring
                // element is a conduit. Otherwise no neighbour is reshaped.
                if( EndPoint != null )
                {
                    // The conduit is fetched again by the id saved earlier, from the created
                    // fitting's document.
                    Element ele = ElementGetter.Invoke( ConduitSizeLookup.Invoke( CreatedFitting ), ConduitId );
                    XYZ xyzSelectedConduitEndPoint = ConnectorOrigin.Invoke( Connector );
                    LocationCurve boundLocCurve = LocationCurveConverter.CastToLocationCurve( ElementLocation.Invoke( ele ) );
                    // Keeps the conduit's direction. If the selected connector origin equals the
                    // curve end that the StateCodes index picks, the rebuilt line runs from that
                    // origin to EndPoint. Otherwise it runs from EndPoint to the origin, so the
                    // connector stays at the same end of the curve.
                    var farLeftPoint = ConnectorFilters.IsAlmostEqualTo( xyzSelectedConduitEndPoint,
                                                                         EndpointMath.Invoke( LocationCurveGetter.Invoke( boundLocCurve ), StateCodes.GetInt( 133784 ) ) )
                        ? ( Start: xyzSelectedConduitEndPoint, End: EndPoint )
                        : ( Start: EndPoint, End: xyzSelectedConduitEndPoint );
                    LocationCurveSetter.Invoke( LocationCurveConverter.CastToLocationCurve( ElementLocation.Invoke( ele ) ), LineFactory.Execute( farLeftPoint.Start, farLeftPoint.End ) );
                }
            }
        }

        /// <summary>
        /// State for CreateStraightFitting. Document must be set before DeleteElements, and
        /// Fitting, Length and Width before either parameter method runs.
        /// </summary>
        private sealed class FittingState
        {
            public Document Document;
            public ElementId[] ElementIds;
            public FamilyInstance Fitting;
            public double Length;
            /// <summary>
            /// Value of the named parameter read right after creation and before
            /// ApplyFittingParameters, so ResetFittingParameters can write it back.
            /// </summary>
            public double Width;

            internal void DeleteElements()
            {
                ElementDeleter.Invoke( Document, ElementIds );
            }

            /// <summary>
            /// Sets a flag parameter and writes Length into the second named parameter, as
            /// RouteContext.ApplyAlternateParameters does but with its own StateCodes flags.
            /// </summary>
            internal void ApplyFittingParameters()
            {
                ConnectorFilters.SetParameterValue( Fitting,
                                                    ResourceStrings.GetString( 256558 ),
                                                    StateCodes.GetInt( 133484 ) != 0,
                                                    StateCodes.GetInt( 133488 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133492 ) );
                ConnectorFilters.SetParameterValue( Fitting,
                                                    ResourceStrings.GetString( 256591 ),
                                                    Length,
                                                    StateCodes.GetInt( 133496 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133500 ) );
            }

            /// <summary>
            /// Runs only when the width parameter changed after ApplyFittingParameters. It resets
            /// the flag with other StateCodes values and writes the saved Width back.
            /// </summary>
            internal void ResetFittingParameters()
            {
                ConnectorFilters.SetParameterValue( Fitting,
                                                    ResourceStrings.GetString( 256558 ),
                                                    StateCodes.GetInt( 133504 ) != 0,
                                                    StateCodes.GetInt( 133508 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133512 ) );
                ConnectorFilters.SetParameterValue( Fitting,
                                                    ResourceStrings.GetString( 259224 ),
                                                    Width,
                                                    StateCodes.GetInt( 133516 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133520 ) );
            }
        }

        /// <summary>
        /// Predicates handed to FirstOrDefault in TryGetRouteGeometry. Each turns "owner is this
        /// element" into 1 or 0 and compares it with a StateCodes int, so that code decides whether
        /// connectors owned by the element or those not owned by it are matched.
        /// </summary>
        private sealed class ConnectorFilter
        {
            public FamilyInstance FirstFitting;
            public Conduit MiddleConduit;
            public FamilyInstance SecondFitting;

            internal bool IsFirstFittingConnector( Connector connector )
            {
                return ( ConnectorFilters.IsSameElement( ConnectorFilters.GetConnectorOwner( connector ), FirstFitting ) ? 1 : 0 ) == StateCodes.GetInt( 133524 );
            }

            internal bool IsConduitConnector( Connector connector )
            {
                return ( ConnectorFilters.IsSameElement( ConnectorFilters.GetConnectorOwner( connector ), MiddleConduit ) ? 1 : 0 ) == StateCodes.GetInt( 133528 );
            }

            internal bool IsSecondFittingConnector( Connector connector )
            {
                return ( ConnectorFilters.IsSameElement( ConnectorFilters.GetConnectorOwner( connector ), SecondFitting ) ? 1 : 0 ) == StateCodes.GetInt( 133532 );
            }

            internal bool IsSecondConduitConnector( Connector connector )
            {
                return ( ConnectorFilters.IsSameElement( ConnectorFilters.GetConnectorOwner( connector ), MiddleConduit ) ? 1 : 0 ) == StateCodes.GetInt( 133536 );
            }
        }

        /// <summary>
        /// Holds the angle parameter value captured before the length edit, so it can be restored
        /// if that edit changes it.
        /// </summary>
        private sealed class ParameterUpdater
        {
            public double Angle;
            public RouteContext Context;

            /// <summary>
            /// Sets the flag parameter, then writes the saved Angle back into the angle parameter
            /// of Context.CreatedFitting.
            /// </summary>
            internal void ApplyParameters()
            {
                ConnectorFilters.SetParameterValue( Context.CreatedFitting,
                                                    ResourceStrings.GetString( 256558 ),
                                                    StateCodes.GetInt( 133788 ) != 0,
                                                    StateCodes.GetInt( 133792 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133796 ) );
                ConnectorFilters.SetParameterValue( Context.CreatedFitting,
                                                    ResourceStrings.GetString( 256707 ),
                                                    Angle,
                                                    StateCodes.GetInt( 133800 ) != 0,
                                                    ( ParameterScope ) StateCodes.GetInt( 133804 ) );
            }
        }

        #region Constructors
        public ConduitRouterButton() { }
        #endregion
        #region Properties

        protected override string ButtonText => ButtonTextProvider.Execute();

        /// <summary>
        /// Built from the availability type name and the extension name of the active document
        /// context.
        /// </summary>
        protected override string AvailabilityClassName => BindingExpressionBuilder.Execute( AvailabilityTypeNameProvider.Execute(), ActiveDocumentContext.ExtensionName );

        /// <inheritdoc />
        public override string ToolTip => ResourceStrings.GetString( 308994 );

        /// <summary>
        /// The stream comes from ResourceLoader2 using the icon resource name and a second resource
        /// string.
        /// </summary>
        public override Stream IconResource => ResourceLoader2.GetStream( IconResourceNames.Execute(), ResourceStrings.GetString( 309107 ) );

        #endregion
        #region Methods

        /// <summary>
        /// Returns null when the geometry cannot be found or the created fitting fails the check.
        /// Otherwise it returns the new fitting, even when it ends up unconnected, after parameter,
        /// alignment and offset steps that each run in their own transaction.
        /// </summary>
        private FamilyInstance CreateRouteFitting( Conduit firstConduit,
                                                   FamilyInstance firstFitting,
                                                   Conduit middleConduit,
                                                   FamilyInstance secondFitting,
                                                   Conduit lastConduit )
        {
            var fittingProperties = new RouteContext { FirstFitting = firstFitting };
            // The connected connector and the line between the two intersections go straight into
            // the context fields that later transaction actions read.
            if( !TryGetRouteGeometry( firstConduit,
                                      fittingProperties.FirstFitting,
                                      middleConduit,
                                      secondFitting,
                                      lastConduit,
                                      out Connector firstConnector,
                                      out Connector secondConnector,
                                      out fittingProperties.Connector,
                                      out Connector secondConnectedConnector,
                                      out XYZ firstIntersection,
                                      out XYZ secondIntersection,
                                      out fittingProperties.ConnectorLine ) )
            { return null; }

            // Defaults that PlaceFittingEnds reads; they stay unchanged unless the branch below
            // finds a neighbouring conduit.
            fittingProperties.EndPoint = NullPoint.Default;
            fittingProperties.ConduitId = InvalidId.Default;
            // With no first conduit, the first outer connector is on the first fitting, and its
            // partner may belong to a conduit that must be stretched to the moved fitting.
            if( firstConduit == null )
            {
                Conduit bConduit = ConduitCast.AsConduit( ConnectorOwner.Invoke( fittingProperties.Connector ) );
                if( bConduit != null )
                {
                    // The id and the origin of that conduit's other connector are saved. After the
                    // fitting moves, the conduit is rebuilt between its joined end and this far
                    // end.
                    fittingProperties.ConduitId = ElementIdAccessor.Invoke( bConduit );
                    fittingProperties.EndPoint = ConnectorOrigin.Invoke( ConnectorFilters.GetOppositeConnector( bConduit,
                                                                                                                fittingProperties.Connector,
                                                                                                                StateCodes.GetInt( 76300 ) != 0 ) );
                }
            }

            // ld is the point on the connector line at a StateCodes parameter; the fitting's axis
            // point ff is later measured against it.
            var ld = CurveEvaluator.Invoke( fittingProperties.ConnectorLine,
                                            StateCodes.GetDouble( 76304 ),
                                            StateCodes.GetInt( 76312 ) != 0 );

            // Lines from each outer connector origin to its intersection point. One of them
            // becomes FirstLine, depending on which connector the fitting treats as primary.
            Line myLineA = LineFactory.Execute( ConnectorOrigin.Invoke( firstConnector ), firstIntersection );
            Line myLineB = LineFactory.Execute( secondIntersection, ConnectorOrigin.Invoke( secondConnector ) );

            fittingProperties.MidLine = LineMath.GetMiddleLine( myLineA, fittingProperties.ConnectorLine );

            // Distances from each outer connector to its intersection. The one matching the
            // primary side becomes Distance for AlignToLine.
            double dotA = DistanceMath.Invoke( ConnectorOrigin.Invoke( firstConnector ), firstIntersection );
            double dotB = DistanceMath.Invoke( ConnectorOrigin.Invoke( secondConnector ), secondIntersection );
            Line tempLineA = ConnectorLines.CreateLine( firstConnector, StateCodes.GetInt( 76316 ) != 0 );
            Line tempLineB = ConnectorLines.CreateLine( secondConnector, StateCodes.GetInt( 76320 ) != 0 );
            fittingProperties.Length = AngleCalculator.Invoke( VectorNegator.Execute( ConnectorPointGetter.Invoke( ConnectorOrientation.Invoke( firstConnector ) ) ),
                                                               LineDirectionProvider.Invoke( fittingProperties.ConnectorLine ) );

            // The third point of the cut plane: the point from IntersectionPoint closest to the
            // second connector origin, found with a line built on the first connector.
            XYZ intersectionPoint = ConnectorFilters.ClosestPoint( IntersectionPoint.Invoke( TupleFactory.Invoke( ConnectorLines.CreateLine( firstConnector, StateCodes.GetInt( 76324 ) != 0 ),
                                                                                                                  ConnectorOrigin.Invoke( secondConnector ) ) ),
                                                                   ConnectorOrigin.Invoke( secondConnector ) );

            // CutPlane is built from a point on the connector line, the first connector's
            // direction after VectorNegator, and intersectionPoint.
            fittingProperties.CutPlane = PlaneFactory.Execute( CurveEvaluator.Invoke( fittingProperties.ConnectorLine,
                                                                                      StateCodes.GetDouble( 76328 ),
                                                                                      StateCodes.GetInt( 76336 ) != 0 ),
                                                               VectorNegator.Execute( ConnectorPointGetter.Invoke( ConnectorOrientation.Invoke( firstConnector ) ) ),
                                                               intersectionPoint );

            // Both names refer to the same object, so ElementIds set here is what RemoveElementIds
            // reads.
            var fittingProperties2 = fittingProperties;
            // firstConduit or lastConduit may be null here. Slot positions and array size come
            // from StateCodes.
            Element[] elements = ElementArrayFactory.CreateElementArray( StateCodes.GetInt( 76340 ) );
            elements[StateCodes.GetInt( 76344 )] = firstConduit;
            elements[StateCodes.GetInt( 76348 )] = fittingProperties.FirstFitting;
            elements[StateCodes.GetInt( 76352 )] = middleConduit;
            elements[StateCodes.GetInt( 76356 )] = secondFitting;
            elements[StateCodes.GetInt( 76360 )] = lastConduit;
            fittingProperties2.ElementIds = ConnectorFilters.GetElementIds( elements ).ToArray();
            // Deletion happens before creation. The new fitting joins the connected connectors on
            // the neighbours, which stay in the model.
            TransactionStatus delStatus = ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( fittingProperties.FirstFitting ),
                                                                             ResourceStrings.GetString( 5107 ),
                                                                             fittingProperties2.RemoveElementIds );

            fittingProperties.CreatedFitting = FittingFactory.CreateFitting( fittingProperties.Connector, secondConnectedConnector );
            FamilyInstance instCreated = fittingProperties.CreatedFitting;
            // A null fitting, or one whose ElementValidator result matches the StateCodes value,
            // ends the method with null; the null case returns only if its StateCodes flag is
            // non-zero.
            if( instCreated == null
                    ? StateCodes.GetInt( 76364 ) != 0
                    : ( ElementValidator.Execute( instCreated ) ? 1 : 0 ) == StateCodes.GetInt( 76368 ) )
            { return null; }

            // Length and angle edits happen only when the named boolean parameter reads false.
            if( !ConnectorFilters.GetParameterValue<bool>( fittingProperties.CreatedFitting,
                                                           ResourceStrings.GetString( 256988 ),
                                                           StateCodes.GetInt( 76372 ) != 0,
                                                           ( ParameterScope ) StateCodes.GetInt( 76376 ) ) )
            {
                var editConduitFromFamilyProperties = new ParameterUpdater();
                editConduitFromFamilyProperties.Context = fittingProperties;
                // The angle is read before any length change, so the check below can tell whether
                // the edit changed it.
                editConduitFromFamilyProperties.Angle = ConnectorFilters.GetParameterValue<double>( editConduitFromFamilyProperties.Context.CreatedFitting,
                                                                                                    ResourceStrings.GetString( 256707 ),
                                                                                                    StateCodes.GetDouble( 76380 ),
                                                                                                    ( ParameterScope ) StateCodes.GetInt( 76388 ) );

                // Example: with Length L near the StateCodes reference, only
                // ApplyDefaultParameters runs. Otherwise, if L is above the threshold T, L minus
                // the StateCodes offset is written; if not, L is written unchanged.
                if( NumberComparer.IsAlmostEqual( editConduitFromFamilyProperties.Context.Length,
                                                  StateCodes.GetDouble( 76392 ),
                                                  ( double? ) null ) )
                {
                    TransactionStatus status = ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( editConduitFromFamilyProperties.Context.CreatedFitting ),
                                                                                  ResourceStrings.GetString( 309164 ),
                                                                                  editConduitFromFamilyProperties.Context.ApplyDefaultParameters );
                }
                else
                {
                    if( editConduitFromFamilyProperties.Context.Length > StateCodes.GetDouble( 76400 ) )
                    {
                        editConduitFromFamilyProperties.Context.Length = editConduitFromFamilyProperties.Context.Length -
                                                                         StateCodes.GetDouble( 76408 );
                    }

                    ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( editConduitFromFamilyProperties.Context.CreatedFitting ),
                                                       ResourceStrings.GetString( 309197 ),
                                                       editConduitFromFamilyProperties.Context.ApplyAlternateParameters );
                }

                // The angle is read again after the length transaction has committed.
                double currentAngle = ConnectorFilters.GetParameterValue<double>( editConduitFromFamilyProperties.Context.CreatedFitting,
                                                                                  ResourceStrings.GetString( 256707 ),
                                                                                  StateCodes.GetDouble( 76416 ),
                                                                                  ( ParameterScope ) StateCodes.GetInt( 76424 ) );
                // Restores the saved angle only when it drifted, avoiding an empty transaction.
                if( !NumberComparer.IsAlmostEqual( editConduitFromFamilyProperties.Angle,
                                                   currentAngle,
                                                   ( double? ) null ) )
                {
                    TransactionStatus status = ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( editConduitFromFamilyProperties.Context.CreatedFitting ),
                                                                                  ResourceStrings.GetString( 309216 ),
                                                                                  editConduitFromFamilyProperties.ApplyParameters );
                }
            }

            // If the first connected connector has no partner after creation, the fitting is left
            // in place unaligned and returned with a warning.
            if( ConnectorFilters.GetConnectedConnector( fittingProperties.Connector ) == null )
            {
                MessageDialog.Show( NotConnectedMessage.Execute(), MessageIcons.Default );
                return fittingProperties.CreatedFitting;
            }

            string xmlFitting;
            ChoiceItem fittingData = ChoiceItem.FromFitting( fittingProperties.CreatedFitting, out xmlFitting );

            // The primary connector decides which side's line, distance and connector line drive
            // placement.
            if( fittingData.IsPrimaryConnector( ConnectorFilters.GetConnectedConnector( fittingProperties.Connector ) ) )
            {
                fittingProperties.FirstLine = myLineA;
                fittingProperties.Distance = dotA;
                fittingProperties.SecondLine = tempLineA;
            }
            else
            {
                fittingProperties.FirstLine = myLineB;
                fittingProperties.Distance = dotB;
                fittingProperties.SecondLine = tempLineB;
            }

            // The placer pairs the fitting's choice data with the created instance for both
            // placement transactions.
            fittingProperties.Placer = new FittingPlacer( fittingData, fittingProperties.CreatedFitting );
            TransactionStatus editInstLocStatus = ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( fittingProperties.CreatedFitting ),
                                                                                     ResourceStrings.GetString( 305297 ),
                                                                                     fittingProperties.AlignToLine );

            TransactionStatus editInstLocStatusFinal = ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( fittingProperties.CreatedFitting ),
                                                                                          ResourceStrings.GetString( 305297 ),
                                                                                          fittingProperties.PlaceOnPlane );

            // ff is a point on the fitting's axis line, evaluated at a StateCodes parameter.
            XYZ ff = CurveEvaluator.Invoke( ParameterCaster.Cast( fittingData ).GetAxisLine( fittingProperties.CreatedFitting ),
                                            StateCodes.GetDouble( 76428 ),
                                            StateCodes.GetInt( 76436 ) != 0 );
            // The vector from ld and ff becomes the move offset; its length decides whether a move
            // is needed.
            fittingProperties.Point = VectorBetween.Execute( ld, ff );
            double dotASquared = VectorLength.Invoke( fittingProperties.Point );

            // The move and conduit reshape run only when that length is not almost equal to the
            // StateCodes reference value.
            if( !NumberComparer.IsAlmostEqual( dotASquared,
                                               StateCodes.GetDouble( 76440 ),
                                               ( double? ) null ) )
            {
                ConnectorFilters.RunInTransaction( ConduitSizeLookup.Invoke( fittingProperties.CreatedFitting ),
                                                   ResourceStrings.GetString( 308677 ),
                                                   fittingProperties.PlaceFittingEnds );
            }

            return fittingProperties.CreatedFitting;
        }

        /// <summary>
        /// A simpler path with no repositioning. Only the connected connectors and the connector
        /// line from TryGetRouteGeometry are used, and parameters are restored if the edit disturbs
        /// the width.
        /// </summary>
        private FamilyInstance CreateStraightFitting( Conduit firstConduit,
                                                      FamilyInstance firstFitting,
                                                      Conduit middleConduit,
                                                      FamilyInstance secondFitting,
                                                      Conduit lastConduit )
        {
            var fp = new FittingState();

            if( !TryGetRouteGeometry( firstConduit,
                                      firstFitting,
                                      middleConduit,
                                      secondFitting,
                                      lastConduit,
                                      out Connector firstConnector,
                                      out Connector secondConnector,
                                      out Connector firstConnectedConnector,
                                      out Connector secondConnectedConnector,
                                      out XYZ intersectionPoint,
                                      out XYZ intersectionPoint2,
                                      out Line tempLineB ) )
            { return null; }

            // Length is a StateCodes constant minus the AngleCalculator result between the first
            // connector's direction, not passed through VectorNegator here, and the connector line
            // direction.
            fp.Length = StateCodes.GetDouble( 76448 ) - AngleCalculator.Invoke( ConnectorPointGetter.Invoke( ConnectorOrientation.Invoke( firstConnector ) ),
                                                                                LineDirectionProvider.Invoke( tempLineB ) );
            var myCon = fp;
            Element[] elements = ElementArrayFactory.CreateElementArray( StateCodes.GetInt( 76456 ) );
            elements[StateCodes.GetInt( 76460 )] = firstConduit;
            elements[StateCodes.GetInt( 76464 )] = firstFitting;
            elements[StateCodes.GetInt( 76468 )] = middleConduit;
            elements[StateCodes.GetInt( 76472 )] = secondFitting;
            elements[StateCodes.GetInt( 76476 )] = lastConduit;
            myCon.ElementIds = ConnectorFilters.GetElementIds( elements ).ToArray();
            // The document is read from firstFitting before the delete transaction removes it.
            myCon.Document = ConduitSizeLookup.Invoke( firstFitting );

            ConnectorFilters.RunInTransaction( myCon.Document,
                                               ResourceStrings.GetString( 5107 ),
                                               myCon.DeleteElements );

            // The last option is true only when Length is almost equal to a StateCodes constant
            // after ConvertToInternal.
            myCon.Fitting = FittingFactory.CreateFittingWithOptions( firstConnectedConnector,
                                                                     secondConnectedConnector,
                                                                     StateCodes.GetInt( 76480 ) != 0,
                                                                     NumberComparer.IsAlmostEqual( fp.Length,
                                                                                                   ConnectorFilters.ConvertToInternal( StateCodes.GetDouble( 76484 ) ),
                                                                                                   ( double? ) null ) );

            // The width is captured before ApplyFittingParameters so a changed value can be put
            // back.
            myCon.Width = ConnectorFilters.GetParameterValue<double>( myCon.Fitting,
                                                                      ResourceStrings.GetString( 259224 ),
                                                                      StateCodes.GetDouble( 76492 ),
                                                                      ( ParameterScope ) StateCodes.GetInt( 76500 ) );
            ConnectorFilters.RunInTransaction( myCon.Document,
                                               ResourceStrings.GetString( 309239 ),
                                               myCon.ApplyFittingParameters );

            double wallThicknessConduit = ConnectorFilters.GetParameterValue<double>( myCon.Fitting,
                                                                                      ResourceStrings.GetString( 259224 ),
                                                                                      StateCodes.GetDouble( 76504 ),
                                                                                      ( ParameterScope ) StateCodes.GetInt( 76512 ) );
            // ResetFittingParameters runs only when the width moved, which avoids an extra
            // transaction when it did not.
            if( !NumberComparer.IsAlmostEqual( myCon.Width,
                                               wallThicknessConduit,
                                               ( double? ) null ) )
            {
                ConnectorFilters.RunInTransaction( myCon.Document,
                                                   ResourceStrings.GetString( 309216 ),
                                                   myCon.ResetFittingParameters );
            }

            return myCon.Fitting;
        }

        /// <summary>
        /// Returns the StateCodes failure value when either pair of connector lines fails the
        /// CurveIntersector check. The intersections and connector line are then still null, while
        /// the four connectors are already set.
        /// </summary>
        private static bool TryGetRouteGeometry( Conduit firstConduit,
                                                 FamilyInstance firstFitting,
                                                 Conduit middleConduit,
                                                 FamilyInstance secondFitting,
                                                 Conduit lastConduit,
                                                 out Connector firstConnector,
                                                 out Connector secondConnector,
                                                 out Connector firstConnectedConnector,
                                                 out Connector secondConnectedConnector,
                                                 out XYZ firstIntersection,
                                                 out XYZ secondIntersection,
                                                 out Line connectorLine )
        {
            var fp = new ConnectorFilter();
            fp.FirstFitting = firstFitting;
            fp.MiddleConduit = middleConduit;
            fp.SecondFitting = secondFitting;

            // With no first conduit, the connector comes from the first fitting and is filtered by
            // its relation to the middle conduit; otherwise it comes from firstConduit and is
            // filtered by the first fitting.
            firstConnector = firstConduit == null
                ? ConnectorFilters.GetConnectors( fp.FirstFitting ).FirstOrDefault( fp.IsConduitConnector )
                : ConnectorFilters.GetConnectors( firstConduit ).FirstOrDefault( fp.IsFirstFittingConnector );

            // Mirrors the first-side choice: lastConduit is filtered by the second fitting, or the
            // second fitting by the middle conduit.
            secondConnector = lastConduit != null
                ? ConnectorFilters.GetConnectors( lastConduit ).FirstOrDefault( fp.IsSecondFittingConnector )
                : ConnectorFilters.GetConnectors( fp.SecondFitting ).FirstOrDefault( fp.IsSecondConduitConnector );

            // The fitting connectors facing the middle conduit supply the second line of each
            // intersection test.
            Connector firstMiddleConnector = ConnectorFilters.GetConnectorTo( fp.FirstFitting, fp.MiddleConduit );
            Connector secondMiddleConnector = ConnectorFilters.GetConnectorTo( fp.SecondFitting, fp.MiddleConduit );

            firstConnectedConnector = ConnectorFilters.GetConnectedConnector( firstConnector );
            secondConnectedConnector = ConnectorFilters.GetConnectedConnector( secondConnector );

            // Out parameters must be assigned before the early returns below.
            firstIntersection = null;
            secondIntersection = null;
            connectorLine = null;

            Line myLineA = ConnectorLines.CreateLine( firstConnector, StateCodes.GetInt( 76516 ) != 0 );
            Line myLineB = ConnectorLines.CreateLine( firstMiddleConnector, StateCodes.GetInt( 76520 ) != 0 );
            IntersectionResultArray results = null;

            // The Revit comparison result is cast to int and compared with a StateCodes value, so
            // only that result kind counts as a usable intersection.
            if( ( int ) CurveIntersector.Invoke( myLineA, myLineB, ref results ) != StateCodes.GetInt( 76524 ) )
            { return StateCodes.GetInt( 76528 ) != 0; }

            // The intersection entry at the StateCodes index is taken as the first point.
            firstIntersection = IntersectionPoint.Invoke( IntersectionResultAt.Invoke( results, StateCodes.GetInt( 76532 ) ) );

            Line myLineC = ConnectorLines.CreateLine( secondConnector, StateCodes.GetInt( 76536 ) != 0 );
            Line myLineD = ConnectorLines.CreateLine( secondMiddleConnector, StateCodes.GetInt( 76540 ) != 0 );
            IntersectionResultArray results2 = null;

            // The same test on the second side; failing either side stops the method before
            // connectorLine is built.
            if( ( int ) CurveIntersector.Invoke( myLineC, myLineD, ref results2 ) != StateCodes.GetInt( 76544 ) )
            { return StateCodes.GetInt( 76548 ) != 0; }

            secondIntersection = IntersectionPoint.Invoke( IntersectionResultAt.Invoke( results2, StateCodes.GetInt( 76552 ) ) );

            // The line between the two intersections is the route the replacement fitting follows.
            connectorLine = LineFactory.Execute( firstIntersection, secondIntersection );

            return StateCodes.GetInt( 76556 ) != 0;
        }

        /// <summary>
        /// For a fitting, the angle between the direction vectors of the connectors at two
        /// StateCodes indexes is compared with an expected StateCodes angle, so the fitting needs
        /// connectors at both indexes. Anything that is not a fitting returns a fixed StateCodes
        /// result.
        /// </summary>
        internal static bool IsConnectorAligned( FamilyInstance fitting )
        {
            Connector[] connectors = ConnectorFilters.GetConnectors( fitting ).ToArray();
            if( ConnectorFilters.IsFitting( fitting ) )
            {
                double angle = VectorAngle.Invoke( ConnectorPointGetter.Invoke( ConnectorOrientation.Invoke( connectors[ StateCodes.GetInt( 76560 ) ] ) ),
                                                   ConnectorPointGetter.Invoke( ConnectorOrientation.Invoke( connectors[ StateCodes.GetInt( 76564 ) ] ) ) );
                double expectedAngle = StateCodes.GetDouble( 76568 );
                return NumberComparer.IsAlmostEqual( angle, expectedAngle, ( double? ) null );
            }
            return StateCodes.GetInt( 76576 ) != 0;
        }

        #endregion
    }
}
