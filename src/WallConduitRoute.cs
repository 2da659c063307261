/*
 * Plans and builds a conduit run in a Revit document from one device's connector either to a
 * second device's connector or to a point a set distance along the source's wall direction. Each
 * constructor reads, for each element, the connector id, the wall vector and the connector origin
 * through GetConnectorInfo. The two-device constructor then calls DetermineConnectionMethod, which
 * fills SameWall, IsParallel, IntersectionXYZ and the two height bounds. CreateConduit must run
 * after construction: it uses those properties and GetLevelHeight to chain conduit segments, where
 * each segment starts at the previous segment's end connector, then pushes cable parameter data
 * onto the last conduit.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
	internal sealed class WallConduitRoute
	{
		/// <summary>
		/// DestinationId is assigned before either GetConnectorInfo call on purpose.
		/// GetConnectorInfo reads it to pick the up or down connector, so moving that assignment
		/// lower would make both lookups behave as if there were no destination.
		/// </summary>
		internal WallConduitRoute(ElementId sourceId, ElementId destinationId, Document document, bool offsetFromWall = true)
		{
			this.SourceId = sourceId;
			this.DestinationId = destinationId;
			this.IsConnected = ec293cbe51648ffe288df715d206ea14770.eca37101bf0782c3b953e864f9aa69cbf50(sourceId, destinationId, document);

			var sourceInfo = this.GetConnectorInfo(sourceId, document);
			this.SourceConnectorId = sourceInfo.ConnectorId;
			this.SourceWallVector = sourceInfo.WallVector;
			this.SourceConnectorOrigin = sourceInfo.Origin;

			var destinationInfo = this.GetConnectorInfo(destinationId, document);
			this.DestinationConnectorId = destinationInfo.ConnectorId;
			this.DestinationWallVector = destinationInfo.WallVector;
			this.DestinationConnectorOrigin = destinationInfo.Origin;

			this.DetermineConnectionMethod(offsetFromWall);
		}

		/// <summary>
		/// Single-device route: DestinationId keeps its InvalidElementId default, IsConnected stays
		/// false, and both height bounds equal the source connector height.
		/// </summary>
		internal WallConduitRoute(ElementId sourceId, double distance, Document document)
		{
			this.SourceId = sourceId;

			var sourceInfo = this.GetConnectorInfo(sourceId, document);
			this.SourceConnectorId = sourceInfo.ConnectorId;
			this.SourceWallVector = sourceInfo.WallVector;
			this.SourceConnectorOrigin = sourceInfo.Origin;

			this.SameWall = StateCodes.GetConstant(79224) != 0;
			this.IsParallel = StateCodes.GetConstant(79228) != 0;

			this.GreaterDeviceHeight = this.SourceConnectorOrigin.Z;
			this.LesserDeviceHeight = this.SourceConnectorOrigin.Z;

			// Worked example: with a source origin of (10,5,3), a returned direction of (1,0,0)
			// and a distance of 4, IntersectionXYZ becomes (14,5,3). CreateConduit then ends its
			// horizontal leg at that XY.
			var direction = ConnectorFilters.ec440daa3522eb7862db90740067f1449d0(
				Line.CreateUnbound(this.SourceConnectorOrigin, this.SourceWallVector)).Direction;

			this.IntersectionXYZ = this.SourceConnectorOrigin + distance * direction;
		}

		//Source Object
		internal ElementId SourceId { get; set; }

		/// <summary>
		/// Connector Id that CreateConduit matches against the element's connectors, so it must
		/// come from the same element as SourceId.
		/// </summary>
		internal int SourceConnectorId { get; set; }

		/// <summary>
		/// Keeps the X and Y of the host's HandOrientation, with Z taken from a stored value.
		/// </summary>
		internal XYZ SourceWallVector { get; set; }

		internal XYZ SourceConnectorOrigin { get; set; }

		//Destination Object
		internal ElementId DestinationId { get; set; } = ElementId.InvalidElementId;

		internal int DestinationConnectorId { get; set; }

		internal XYZ DestinationWallVector { get; set; }

		internal XYZ DestinationConnectorOrigin { get; set; }

		// Boolean Flags
		internal bool IsParallel { get; set; }

		internal bool SameWall { get; set; }

		// Height detail for Connection
		internal double GreaterDeviceHeight { get; set; }

		internal double LesserDeviceHeight { get; set; }

		/// <summary>
		/// Corner point where the horizontal run turns toward the destination. CreateConduit uses
		/// only its X and Y.
		/// </summary>
		internal XYZ IntersectionXYZ { get; set; }

		internal bool IsConnected { get; set; }

		/// <summary>
		/// Sets the route shape from two lines through the connectors' XY positions along their
		/// wall vectors. If those lines meet at a single non-parallel point, that point is used,
		/// unless it lies near a connector. Otherwise the source point is projected onto the
		/// destination line, and the route falls back to the destination origin.
		/// </summary>
		private void DetermineConnectionMethod(bool offsetFromWall)
		{
			IntersectionResultArray oResultArrayIntersections = null;

			var sourcePoint = new XYZ(this.SourceConnectorOrigin.X, this.SourceConnectorOrigin.Y, StateCodes.GetDouble(79016));
			var destinationPoint = new XYZ(this.DestinationConnectorOrigin.X, this.DestinationConnectorOrigin.Y, StateCodes.GetDouble(79024));

			var sourceLine = Line.CreateUnbound(sourcePoint, this.SourceWallVector);
			var destinationLine = Line.CreateUnbound(destinationPoint, this.DestinationWallVector);

			// Ties go to the source: with source Z 4 and destination Z 4, both bounds are 4. With
			// source Z 1 and destination Z 4, GreaterDeviceHeight is 4 and LesserDeviceHeight is
			// 1.
			if (this.SourceConnectorOrigin.Z >= this.DestinationConnectorOrigin.Z)
			{
				this.GreaterDeviceHeight = this.SourceConnectorOrigin.Z;
				this.LesserDeviceHeight = this.DestinationConnectorOrigin.Z;
			}
			else
			{
				this.LesserDeviceHeight = this.SourceConnectorOrigin.Z;
				this.GreaterDeviceHeight = this.DestinationConnectorOrigin.Z;
			}

			if (offsetFromWall == false)
			{
				sourceLine = ConnectorFilters.ec440daa3522eb7862db90740067f1449d0(sourceLine);
				destinationLine = ConnectorFilters.ec440daa3522eb7862db90740067f1449d0(destinationLine);
			}

			// The intersection branch runs only when Intersect's result matches the stored code
			// and the lines are not parallel within tolerance. Any other outcome drops to the
			// projection logic below.
			if ((int)sourceLine.Intersect(destinationLine, out oResultArrayIntersections) == StateCodes.GetConstant(79032))
			{
				if (!ConnectorFilters.AreLinesParallel(sourceLine, destinationLine, StateCodes.GetDouble(79036)))
				{
					this.SameWall = StateCodes.GetConstant(79044) != 0;
					this.IsParallel = StateCodes.GetConstant(79048) != 0;

					this.IntersectionXYZ = oResultArrayIntersections.get_Item(StateCodes.GetConstant(79052)).XYZPoint;

					// An intersection that lands close to either connector means no separate
					// corner is needed, so the route targets the destination origin directly.
					if (this.IntersectionXYZ.DistanceTo(sourcePoint) < StateCodes.GetDouble(79056) ||
						this.IntersectionXYZ.DistanceTo(destinationPoint) < StateCodes.GetDouble(79064))
					{
						this.SameWall = StateCodes.GetConstant(79072) != 0;
						this.IsParallel = StateCodes.GetConstant(79076) != 0;

						this.IntersectionXYZ = this.DestinationConnectorOrigin;

						return;
					}

					// GetPointTowards reads the IntersectionXYZ just assigned above, so these
					// calls must stay after that assignment.
					var sourceSidePoint = this.GetPointTowards(this.SourceWallVector, this.SourceConnectorOrigin);
					var destinationSidePoint = this.GetPointTowards(this.DestinationWallVector, this.DestinationConnectorOrigin);

					// When the side points of both walls nearly coincide, the corner is recomputed
					// from the lines passed through
					// ConnectorFilters.ec440daa3522eb7862db90740067f1449d0.
					if (sourceSidePoint.DistanceTo(destinationSidePoint) < StateCodes.GetDouble(79080))
					{
						sourceLine = ConnectorFilters.ec440daa3522eb7862db90740067f1449d0(sourceLine);
						destinationLine = ConnectorFilters.ec440daa3522eb7862db90740067f1449d0(destinationLine);

						sourceLine.Intersect(destinationLine, out oResultArrayIntersections);

						this.IntersectionXYZ = oResultArrayIntersections.get_Item(StateCodes.GetConstant(79088)).XYZPoint;

						sourceSidePoint = this.GetPointTowards(sourceLine.Direction, this.SourceConnectorOrigin);
						destinationSidePoint = this.GetPointTowards(this.DestinationWallVector, this.DestinationConnectorOrigin);

						if (sourceSidePoint.DistanceTo(destinationSidePoint) < StateCodes.GetDouble(79092))
						{
							// If the side points still nearly coincide, the corner becomes the
							// foot of the destination line's origin projected onto the source
							// line.
							this.IntersectionXYZ = sourceLine.Project(destinationLine.Origin).XYZPoint;
						}
					}

					return;
				}
			}

			// Parameter is the signed distance along the destination line. This branch is used
			// only past a stored threshold, and only when the foot lies far enough from the
			// destination point.
			var ourProjection = destinationLine.Project(sourcePoint);

			if (ourProjection.Parameter > StateCodes.GetDouble(79100))
			{
				if (ourProjection.XYZPoint.DistanceTo(destinationPoint) > StateCodes.GetDouble(79108))
				{
					this.SameWall = StateCodes.GetConstant(79116) != 0;
					this.IsParallel = StateCodes.GetConstant(79120) != 0;

					this.IntersectionXYZ = ourProjection.XYZPoint;
					return;
				}
			}

			this.SameWall = StateCodes.GetConstant(79124) != 0;
			this.IsParallel = StateCodes.GetConstant(79128) != 0;

			this.IntersectionXYZ = this.DestinationConnectorOrigin;
		}

		/// <summary>
		/// Casts the element to FamilyInstance, so any other element type throws an
		/// InvalidCastException. It throws a built report if no matching host with a
		/// HandOrientation is found, or if no connector facing the chosen vertical way passes the
		/// filters.
		/// </summary>
		private (int ConnectorId, XYZ WallVector, XYZ Origin) GetConnectorInfo(ElementId elementId, Document document)
		{
			var familyInstance = (FamilyInstance)document.GetElement(elementId);

			var hostInstance = ConnectorFilters.ec29bfc60313147e3e2f022ae2410190290(familyInstance,
					StateCodes.GetConstant(79132) != 0, StateCodes.GetConstant(79136) != 0)
				.FirstOrDefault(eElement => ConnectorFilters.ec596188fe5858be01e7f375ac662713790(eElement) ==
				                            ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(318325)) as FamilyInstance;

			var orientation = hostInstance?.HandOrientation;

			if (orientation == null)
			{
				throw InstanceHolder0836.ecba29fe325bd10ea72a42ee8b30aed8440(
					DefaultInstanceHolder105.ecba29fe325bd10ea72a42ee8b30aed8440(
						ReportBuilder2.ecba29fe325bd10ea72a42ee8b30aed8440(
							SlotHolder083.ecba29fe325bd10ea72a42ee8b30aed8440(), familyInstance.Name, elementId,
							ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(318325)),
						Holder0332.ecba29fe325bd10ea72a42ee8b30aed8440(
							SelfInstanceHolder055.ecba29fe325bd10ea72a42ee8b30aed8440(), ActiveDocumentContext.ProductFolderPath)));
			}

			var wallVector = new XYZ(orientation.X, orientation.Y, StateCodes.GetDouble(79140));

			var electricalConnectors = ConnectorFilters.GetConnectors(familyInstance)
				.Where(eConnector => (int)eConnector.Domain == StateCodes.GetConstant(136312))
				.ToList();

			// The up-or-down choice falls through in order: no destination, then the
			// StateHolder028 override, then a comparison of the first connector's height with the
			// level elevation plus the InstanceHolder0844 offset.
			var useSameWall = StateCodes.GetConstant(79148) != 0;

			if (this.DestinationId == null || this.DestinationId == ElementId.InvalidElementId)
			{
				useSameWall = StateCodes.GetConstant(79152) != 0;
			}
			else if (StateHolder028.ecba29fe325bd10ea72a42ee8b30aed8440())
			{
				useSameWall = SelfHolder112.ecba29fe325bd10ea72a42ee8b30aed8440();
			}
			else if (electricalConnectors.Any())
			{
				var connectorHeight = electricalConnectors.First().Origin.Z;

				var ourLevel = ConnectorFilters.GetLevel(familyInstance);

				var levelElevation = StateCodes.GetDouble(79156);

				if (ourLevel != null)
				{
					levelElevation = ourLevel.Elevation;
				}

				// Worked example: with a level elevation of 0, an offset of 1 and a connector at Z
				// 1.5, the inner test is false. The value compared against the stored constant is
				// therefore 1.
				useSameWall = (!(levelElevation + InstanceHolder0844.ecba29fe325bd10ea72a42ee8b30aed8440() >= connectorHeight) ? 1 : 0) ==
				              StateCodes.GetConstant(79164);
			}

			// When useSameWall is false, the connector's BasisZ is tested against the downward Z
			// axis; when it is true, it is tested against the upward Z axis. The first match wins.
			var ourConnector = electricalConnectors
				.Where(eConnector => (ConnectorFilters.ec1fab46b63c17fe204c63a3bdc6081b430(eConnector) ? 1 : 0) == StateCodes.GetConstant(136316))
				.FirstOrDefault(eConnector =>
				{
					if (!useSameWall)
					{
						return ConnectorFilters.IsParallelWithinTolerance(eConnector.CoordinateSystem.BasisZ,
							XYZ.BasisZ.Negate(), StateCodes.GetDouble(136328));
					}

					return ConnectorFilters.IsParallelWithinTolerance(eConnector.CoordinateSystem.BasisZ,
						XYZ.BasisZ, StateCodes.GetDouble(136336));
				});

			if (ourConnector == null)
			{
				throw InstanceHolder0836.ecba29fe325bd10ea72a42ee8b30aed8440(
					MessageFormatter2.ecba29fe325bd10ea72a42ee8b30aed8440(
						InstanceHolder68.ecba29fe325bd10ea72a42ee8b30aed8440(), familyInstance.Name, elementId));
			}

			return (ourConnector.Id, wallVector, ourConnector.Origin);
		}

		/// <summary>
		/// Returns the Z of the horizontal run. With no destination it is an offset above the
		/// source level. With the StateHolder028 override it is an offset above GreaterDeviceHeight
		/// or below LesserDeviceHeight. Otherwise it is the InstanceHolder0844 offset above the
		/// level. A missing level uses a stored elevation.
		/// </summary>
		private double GetLevelHeight(Document document)
		{
			var tempLevel = ConnectorFilters.GetLevel(document.GetElement(this.SourceId));

			var tempTotalLevelIterator = StateCodes.GetDouble(79168);

			if (tempLevel != null)
			{
				tempTotalLevelIterator = tempLevel.Elevation;
			}

			var tempLevelToBeUsed = StateCodes.GetDouble(79176);

			if (this.DestinationId == null || this.DestinationId == ElementId.InvalidElementId)
			{
				tempLevelToBeUsed = StreamReaderFactory.ecba29fe325bd10ea72a42ee8b30aed8440() + tempTotalLevelIterator;
			}
			else if (StateHolder028.ecba29fe325bd10ea72a42ee8b30aed8440())
			{
				if (SelfHolder112.ecba29fe325bd10ea72a42ee8b30aed8440())
				{
					// Worked example: with GreaterDeviceHeight 3 and an offset of 1, the run sits
					// at 4. On the lower branch, with LesserDeviceHeight 1, it sits at 0.
					tempLevelToBeUsed = this.GreaterDeviceHeight + ConstantHolder0722.ecba29fe325bd10ea72a42ee8b30aed8440();
				}
				else
				{
					tempLevelToBeUsed = this.LesserDeviceHeight - ConstantHolder0722.ecba29fe325bd10ea72a42ee8b30aed8440();
				}
			}
			else
			{
				tempLevelToBeUsed = InstanceHolder0844.ecba29fe325bd10ea72a42ee8b30aed8440() + tempTotalLevelIterator;
			}

			return tempLevelToBeUsed;
		}

		/// <summary>
		/// Connector lookups use First, so a stored connector Id no longer present on its element
		/// throws InvalidOperationException before any conduit is created.
		/// </summary>
		internal bool CreateConduit(ConduitType conduitType, Document document)
		{
			Conduit ourConduit = null;

			var ourSourceInstance = document.GetElement(this.SourceId) as FamilyInstance;

			var ourLevel = ConnectorFilters.GetLevel(ourSourceInstance);

			var ourSourceConnector = ConnectorFilters.GetConnectors(ourSourceInstance)
				.First(eConnector => eConnector.Id == this.SourceConnectorId);

			Connector ourDestinationConnector = null;

			if (this.DestinationId != null && this.DestinationId != ElementId.InvalidElementId)
			{
				ourDestinationConnector = ConnectorFilters.GetConnectors(document.GetElement(this.DestinationId) as FamilyInstance)
					.First(eConnector => eConnector.Id == this.DestinationConnectorId);
			}

			// Creates one segment from startConnector's origin to endPoint and returns the
			// segment's far connector, which becomes the next segment's start. Without an elbow,
			// the segment's start is joined to the source device's connector whichever
			// startConnector was passed. Any failure is rethrown as a built report that carries
			// the original exception's details.
			Connector ConnectConduit(Connector startConnector, XYZ endPoint, bool addElbow)
			{
				try
				{
					ourConduit = Conduit.Create(document, conduitType.Id, startConnector.Origin, endPoint, ElementId.InvalidElementId);

					SelfHolderEight.ec843db10215560ed680d2d50c030093fc0(ourConduit, ourLevel);

					ourConduit.get_Parameter((BuiltInParameter)StateCodes.GetConstant(136344)).Set(StateCodes.GetDouble(136348));

					var conduitConnectors = ConnectorFilters.GetConnectors(ourConduit).ToArray();

					var startConduitConnector = conduitConnectors.First(eConnector => eConnector.Id == StateCodes.GetConstant(136320));

					if (addElbow)
					{
						document.Create.NewElbowFitting(startConnector, startConduitConnector);
					}
					else
					{
						ourSourceConnector.ConnectTo(startConduitConnector);
					}

					return conduitConnectors.First(eConnector => eConnector.Id == StateCodes.GetConstant(136324));
				}
				catch (Exception exception)
				{
					throw InstanceHolder0836.ecba29fe325bd10ea72a42ee8b30aed8440(
						Holder1053.ecba29fe325bd10ea72a42ee8b30aed8440(
							UnitHolder.ecba29fe325bd10ea72a42ee8b30aed8440(),
							ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(1847),
							ExceptionDetails.ec843db10215560ed680d2d50c030093fc0(exception)));
				}
			}

			var runHeight = this.GetLevelHeight(document);

			var currentConnector = ourSourceConnector;

			// First segment: a vertical rise or drop at the source XY from the connector to the
			// run height.
			var nextPoint = new XYZ(this.SourceConnectorOrigin.X, this.SourceConnectorOrigin.Y, runHeight);

			LogManager.ecba29fe325bd10ea72a42ee8b30aed8440().eced8a34f238fe4b3e352ff0cd2e4607390(
				MessageFormatter2.ecba29fe325bd10ea72a42ee8b30aed8440(
					ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(318344), currentConnector.Origin, nextPoint));

			currentConnector = ConnectConduit(currentConnector, nextPoint, StateCodes.GetConstant(79184) != 0);

			// A horizontal leg to the corner is added only when the route is not on the same wall.
			// Its height comes from the previous segment's end, so the run stays level.
			if (!this.SameWall)
			{
				nextPoint = new XYZ(this.IntersectionXYZ.X, this.IntersectionXYZ.Y, currentConnector.Origin.Z);

				LogManager.ecba29fe325bd10ea72a42ee8b30aed8440().eced8a34f238fe4b3e352ff0cd2e4607390(
					MessageFormatter2.ecba29fe325bd10ea72a42ee8b30aed8440(
						ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(318344), currentConnector.Origin, nextPoint));

				currentConnector = ConnectConduit(currentConnector, nextPoint, StateCodes.GetConstant(79188) != 0);
			}

			// With a destination, the run continues level to the destination's XY, then drops or
			// rises to its connector and is joined to it. Without one, the run ends at the last
			// leg.
			if (this.DestinationId != null && this.DestinationId != ElementId.InvalidElementId)
			{
				nextPoint = new XYZ(this.DestinationConnectorOrigin.X, this.DestinationConnectorOrigin.Y, currentConnector.Origin.Z);

				LogManager.ecba29fe325bd10ea72a42ee8b30aed8440().eced8a34f238fe4b3e352ff0cd2e4607390(
					MessageFormatter2.ecba29fe325bd10ea72a42ee8b30aed8440(
						ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(318344), currentConnector.Origin, nextPoint));

				currentConnector = ConnectConduit(currentConnector, nextPoint, StateCodes.GetConstant(79192) != 0);

				nextPoint = this.DestinationConnectorOrigin;

				LogManager.ecba29fe325bd10ea72a42ee8b30aed8440().eced8a34f238fe4b3e352ff0cd2e4607390(
					MessageFormatter2.ecba29fe325bd10ea72a42ee8b30aed8440(
						ResourceStrings.ec1c2f5832ac2f64cd5d3d7f4cabbae5a60(318344), currentConnector.Origin, nextPoint));

				currentConnector = ConnectConduit(currentConnector, nextPoint, StateCodes.GetConstant(79196) != 0);

				currentConnector.ConnectTo(ourDestinationConnector);
			}

			// ourConduit now holds only the last segment created, so the pushed parameters land on
			// that segment alone.
			var ourPushData = JsonDeserializer.ecdbd7f2d89baab9aa6ea7ba6db8c3ba170<CableParameterPushData>(document);

			CablePushService.ec02bcd73be3e9920b5f423444353960990(ourSourceInstance, ourConduit, ourPushData,
				StateCodes.GetConstant(79200) != 0,
				StateCodes.GetConstant(79204) != 0,
				StateCodes.GetConstant(79208) != 0);

			return StateCodes.GetConstant(79212) != 0;
		}

		/// <summary>
		/// Returns IntersectionXYZ plus or minus direction, whichever step lies on the given
		/// point's side of the corner. For points at one height, with the corner at (0,0,0) and
		/// direction (1,0,0), a point at (5,0,0) gives (1,0,0) and a point at (-5,0,0) gives
		/// (-1,0,0).
		/// </summary>
		private XYZ GetPointTowards(XYZ direction, XYZ point)
		{
			// The point's Z is replaced by a stored value before any distances are compared.
			point = new XYZ(point.X, point.Y, StateCodes.GetDouble(79216));

			var forwardPoint = this.IntersectionXYZ + direction;

			if (point.DistanceTo(forwardPoint) < point.DistanceTo(this.IntersectionXYZ))
			{
				if (this.IntersectionXYZ.DistanceTo(forwardPoint) < this.IntersectionXYZ.DistanceTo(point))
				{
					return this.IntersectionXYZ + direction;
				}
			}

			if (this.IntersectionXYZ.DistanceTo(forwardPoint) > this.IntersectionXYZ.DistanceTo(point))
			{
				if (forwardPoint.DistanceTo(point) < forwardPoint.DistanceTo(this.IntersectionXYZ))
				{
					return this.IntersectionXYZ + direction;
				}
			}

			return this.IntersectionXYZ - direction;
		}
	}
}
