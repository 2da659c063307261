/*
 * Marks clashing elements in a Revit view with solid-fill colour overrides and records a boolean
 * flag through extensible storage, so a later reset can find and clear just those elements.
 * HighlightElements filters the input and applies the overrides inside a transaction group,
 * passing a callback that sets the flag entity. ResetClashHighlights collects the view's elements
 * whose flag reads true, then clears their overrides and deletes the entity. Both methods share
 * one schema, identified by a fixed GUID and field name. ElementWrapper holds one clash reference:
 * its element, its linked element id, its proximity and a string key built from both ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Library;
using alleBex.Utilities.Extensions;
using alleBex.Utilities.LINQ;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using Color = System.Drawing.Color;

namespace alleBex
{
    internal static class ClashHighlighting
    {
        private const string ClashHighlightFieldName ="ClashHighlight";

        /// <summary>
        /// Extensible storage identifies the schema by this GUID, so changing it would leave flags
        /// written earlier unreadable by ResetClashHighlights.
        /// </summary>
        private static Guid ClashFlagSchemaId { get; } = new Guid("BDB44393-995F-41CA-9745-BD322D793616");

        #region Extend View
        /// <summary>
        /// Both public methods call this, so the flag is written and read through the same schema
        /// and field name.
        /// </summary>
        private static Schema ChangeColorSchema()
        {
            return EntityFieldHelper.TryGetTypeElseCreate_Static<bool>(ApplicationBase.ActiveApplicationBase, ClashFlagSchemaId, ClashHighlightFieldName);
        }

        public static void HighlightElements(this View View, IEnumerable<Element> Elements, Color HighlightColor, bool RestoreView = false)
        {
            // Keeps valid elements with distinct ids. It drops elements whose document is linked
            // unless they are a RevitLinkInstance, because a linked document cannot be modified
            // from the host.
            IEnumerable<Element> ChangeColorElement =
                Elements.Where(currentElement => ConnectorFilters.IsValid(currentElement))
                    .WhereDistinct(currentElement => currentElement.Id)
                    .Where(currentElement => currentElement is RevitLinkInstance || !currentElement.Document.IsLinked);

            // With nothing left after filtering, it returns before any schema or transaction work.
            if (Sequences.None(ChangeColorElement)) return;

            // One entity with the flag set to true is built here and reused by the callback for
            // every element.
            var ClashFlagSchemaEntity = EntityFieldHelper.CreateEntity<bool>(
                ChangeColorSchema(), ClashHighlightFieldName, true);
         
            TransactionStatus LocalTemp_TransactionStatus =
                 ConnectorFilters.TryRunInTransactionGroup(View.Document,
                TransactionNames.FilteredElementOverrideGraphics,
                () =>
                {
                    ConnectorFilters.ApplySolidFillOverrides(
                        View,
                        ChangeColorElement,
                        HighlightColor,
                        Operation => 
                        {
                            Operation.SetEntity(ClashFlagSchemaEntity);
                        },
                        200,
                        RestoreView,
                        true,
                        true);
                });
        }

        public static void ResetClashHighlights(this View View, bool RestoreView = false)
        {
            var ClashFlagSchema = ChangeColorSchema();

            FilteredElementCollector ElementCollector = new FilteredElementCollector(View.Document, View.Id).WhereElementIsNotElementType();

            // This query is deferred, so it runs when ClearGraphicOverrides enumerates it inside
            // the transaction group. Elements without a type id, or that are not visible, are
            // excluded.
            var ChangeElements = ElementCollector
                .Where(currentElement => currentElement.GetTypeId() != ElementId.InvalidElementId)
                .Where(currentElement => ConnectorFilters.IsVisibleElement(currentElement))
                .Where(currentElement =>
                {
                    bool ClashFlag;
                    var readSuccess = EntityFieldHelper.TryGetEntityField4<bool>(currentElement, ClashFlagSchema, ClashHighlightFieldName, out ClashFlag);
                    // A failed read, such as an element with no entity, counts as not highlighted.
                    return readSuccess && ClashFlag;
                });

            TransactionStatus LocalTemp_TransactionStatus =
                 ConnectorFilters.TryRunInTransactionGroup(View.Document,
                                                       TransactionNames.FilteredElementOverrideGraphics,
                                                       () =>
                                                       {
                                                           // The callback deletes the flag entity, so a second
                                                           // reset does not select the same elements again.
                                                           ConnectorFilters.ClearGraphicOverrides(View,
                                                                                              ChangeElements,
                                                                                              Operation => { bool deleted = Operation.DeleteEntity(ClashFlagSchema); },
                                                                                              RestoreView,
                                                                                              false);
                                                       });
          
        }

        #endregion
    }

    internal partial class ElementWrapper
    {
        private readonly Element                _element;
        private readonly ElementId              _linkedElementId;
        private          double                 _distanceToOrigin;
        private readonly string                 _distinctId;

        public ElementWrapper(Document Document, ReferenceWithContext ClashingReferenceWithContext)
        {
            // The element comes from the host document. For a clash inside a link, this is the
            // link instance, and LinkedElementId points into the link's document.
            _element = Document.GetElement(ClashingReferenceWithContext.GetReference().ElementId);

            _linkedElementId = ClashingReferenceWithContext.GetReference().LinkedElementId;

            DistanceToOrigin = ClashingReferenceWithContext.Proximity;

            ElementId LocalTemp_LinkedElementId = Element.Id;
            string LocalTemp_Variable = LocalTemp_LinkedElementId == null? null : LocalTemp_LinkedElementId.ToString();
            // Key example: element id 42 with valid linked id 7 gives "4217". Without a valid
            // linked id it gives "42".
            _distinctId = LocalTemp_Variable + (ConnectorFilters.IsValid(LinkedElementId)
                                  ? "1" + LinkedElementId
                                  : "");
        }

        public Element Element
            => _element;

        public ElementId LinkedElementId
            => _linkedElementId;

        public double DistanceToOrigin
        {
            get => _distanceToOrigin;
            set => _distanceToOrigin = value;
        }

        public string DistinctId
            => _distinctId;

        /// <summary>
        /// Returns the element itself when it is not a link instance. A link instance without a
        /// valid linked id returns the instance. Otherwise it returns the element looked up in the
        /// link's document.
        /// </summary>
        public Element HostElement
        {
            get
            {
                RevitLinkInstance linkInstance = Element as RevitLinkInstance;
                if (linkInstance is null)
                {
                    return Element;
                }
                else if (!ConnectorFilters.IsValid(LinkedElementId))
                {
                    return linkInstance;
                }

                return linkInstance.GetLinkDocument()
                    .GetElement(LinkedElementId);
            }
        }
    }
}
