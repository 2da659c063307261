/*
 * Extension methods that read sizes, connectors, types, levels and parent components from Revit
 * elements. Connector access is layered: GetConnectorManager picks the manager by element kind,
 * GetConnectors filters and orders that manager's connectors, and GetConnectedElements maps them
 * to their owners. Shared delegates come from DelegateCache.Instance, and GetConnectorLine depends
 * on the current ViewCache.View.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Fabrication;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Fabrication parts report their Diameter directly. Other elements try the first
        /// parameter, then the second, and return the StateCodes default if neither parameter
        /// exists.
        /// </summary>
        public static double GetSize(this Element element)
        {
            FabricationPart fabPart = element as FabricationPart;
            if (fabPart == null)
            {
                Parameter parameter = element.get_Parameter((BuiltInParameter)StateCodes.GetConstant(82096))
                    ?? element.get_Parameter((BuiltInParameter)StateCodes.GetConstant(82100));
                if (parameter == null)
                {
                    return StateCodes.GetDouble(82104);
                }
                return parameter.AsDouble();
            }
            return fabPart.Diameter;
        }

        /// <summary>
        /// Runs from the primary connector's origin to the secondary one's. Returns null when
        /// TryGetEndConnectors fails for the cached view.
        /// </summary>
        public static Line GetConnectorLine(this Element element)
        {
            if (!TryGetEndConnectors(element, out Connector primaryConnector, out Connector secondaryConnector, ViewCache.View))
            {
                return null;
            }
            return Line.CreateBound(primaryConnector.Origin, secondaryConnector.Origin);
        }

        /// <summary>
        /// Each element kind exposes its manager differently. A FamilyInstance without an MEPModel,
        /// or any other element kind, yields null.
        /// </summary>
        public static ConnectorManager GetConnectorManager(this Element element)
        {
            MEPCurve mepCurve = element as MEPCurve;
            if (mepCurve != null)
            {
                return mepCurve.ConnectorManager;
            }
            FamilyInstance familyInstance = element as FamilyInstance;
            if (familyInstance != null)
            {
                MEPModel mepModel = familyInstance.MEPModel;
                if (mepModel == null)
                {
                    return null;
                }
                return mepModel.ConnectorManager;
            }
            FabricationPart fabricationPart = element as FabricationPart;
            if (fabricationPart != null)
            {
                return fabricationPart.ConnectorManager;
            }
            return null;
        }

        /// <summary>
        /// A null element or a missing manager gives an empty sequence instead of null, so callers
        /// can enumerate the result directly. Sorting by connector id keeps the order stable
        /// between calls.
        /// </summary>
        public static IEnumerable<Connector> GetConnectors(this Element element, params ConnectorType[] connectorTypes)
        {
            ConnectorTypeMatcher matcher = new ConnectorTypeMatcher();
            matcher.ConnectorTypes = connectorTypes;
            IEnumerable<Connector> obj;
            if (element != null)
            {
                ConnectorManager connectorManager = element.GetConnectorManager();
                if (connectorManager != null)
                {
                    obj = connectorManager.Connectors.Cast<Connector>()
                        .Where(matcher.MatchesConnectorType)
                        .OrderBy<Connector, int>(DelegateCache.Instance.GetConnectorId);
                    return obj ?? Enumerable.Empty<Connector>();
                }
            }
            obj = null;
            return obj ?? Enumerable.Empty<Connector>();
        }

        /// <summary>
        /// By default only connectors that pass IsConnectorConnected are kept. Owners are not
        /// de-duplicated, so an element reached through two connectors appears twice.
        /// </summary>
        public static Element[] GetConnectedElements(this Element element, Func<Connector, bool> predicate = null)
        {
            if (predicate == null)
            {
                predicate = DelegateCache.Instance.IsConnectorConnected;
            }
            return element.GetConnectors()
                .Where(predicate)
                .Select<Connector, Element>(DelegateCache.Instance.GetConnectorOwner)
                .Where(DelegateCache.Instance.IsElementConnectable)
                .ToArray<Element>();
        }

        /// <summary>
        /// An ElementType is returned as itself. Otherwise the type is looked up by id, and the
        /// direct cast throws if the result is not an ElementType.
        /// </summary>
        public static ElementType GetElementType(this Element element)
        {
            ElementType elementType = element as ElementType;
            if (elementType == null)
            {
                elementType = (ElementType)element.Document.GetElement(element.GetTypeId());
            }
            return elementType;
        }

        /// <summary>
        /// Tries sources in order: ReferenceLevel for MEP curves, then LevelId, then a level
        /// parameter's element id. It returns null as soon as none of these yields a valid id.
        /// </summary>
        public static Level GetLevel(this Element element)
        {
            if (!IsValid(element))
            {
                return null;
            }
            MEPCurve mepCurve = element as MEPCurve;
            if (mepCurve != null)
            {
                return mepCurve.ReferenceLevel;
            }
            ElementId validLevelId = element.LevelId;
            if (!IsValid(validLevelId))
            {
                Parameter parameter = element.get_Parameter((BuiltInParameter)StateCodes.GetConstant(82136));
                ElementId elementId;
                if (parameter == null)
                {
                    elementId = ElementId.InvalidElementId;
                }
                else
                {
                    elementId = parameter.AsElementId();
                }
                validLevelId = elementId;
                if (!IsValid(validLevelId))
                {
                    return null;
                }
            }
            // A valid id that refers to something other than a Level still yields null.
            return element.Document.GetElement(validLevelId) as Level;
        }

        /// <summary>
        /// Takes the last entry of the super-component list. A null list, an empty list, or a last
        /// entry that is not a FamilyInstance all return null.
        /// </summary>
        public static FamilyInstance GetLastFamilyInstance(this FamilyInstance element)
        {
            IList<Element> superComponents = GetSuperComponentsOrNull(element, StateCodes.GetConstant(82140) != 0);
            Element lastComponent;
            if (superComponents == null)
            {
                lastComponent = null;
            }
            else
            {
                lastComponent = superComponents.LastOrDefault<Element>();
            }
            return lastComponent as FamilyInstance;
        }
    }
}
