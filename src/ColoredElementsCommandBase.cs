/*
 * Keeps a list of element ids on a view in extensible storage, under one schema field.
 * GetColoredElements returns the stored list when the view holds an entity of that schema, and
 * otherwise returns the list from TypeHolder124. SetColoredElements reads the previous list and
 * clears graphic overrides from ids that are still valid but missing from the new list. It then
 * writes the new list and stores the entity on the view again. Derived commands call
 * SetColoredElements after colouring, so each run replaces the previous record.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using alleBex.Core.Revit.Framework;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    #region Parameter Commands

    abstract class ColoredElementsCommandBase : CommandBase2
    {
        private const String ColorTag = "ElementsColoredBySystemInView";

        private static readonly Guid SchemaGuidValue = new Guid(ResourceStrings.Get(286792));

        private static Guid SchemaGuid { get { return SchemaGuidValue; } }

        protected IList<ElementId> GetColoredElements(View view)
        {
            Schema schema = EntityFieldHelper.GetSchema<IList<ElementId>>(ApplicationBase.VendorId, StaticHolder417.Invoke(), ResourceStrings.Get(286733));

            // Without an entity for this schema there is nothing to read, so the fallback list is
            // returned instead of calling Get on a missing entity.
            if (!YokeHolder2.Apply(SingletonHolder694.Apply(view), StaticHolder717.Apply(schema)))
                return TypeHolder124.Invoke();

            return InstanceHolder0355.Apply(view, schema).Get<IList<ElementId>>(ResourceStrings.Get(286733));
        }

        protected void SetColoredElements(View view, IList<ElementId> elementIds)
        {
            Schema schema = EntityFieldHelper.GetSchema<IList<ElementId>>(ApplicationBase.VendorId, StaticHolder417.Invoke(), ResourceStrings.Get(286733));

            // Reuses the entity already on the view so the field can be read before it is
            // overwritten; otherwise a new entity is built from the schema.
            Entity entity = YokeHolder2.Apply(SingletonHolder694.Apply(view), StaticHolder717.Apply(schema)) ? InstanceHolder0355.Apply(view, schema) : Parser2.Invoke(schema);

            IList<ElementId> stored = entity.Get<IList<ElementId>>(ResourceStrings.Get(286733)) ?? TypeHolder124.Invoke();
            // Ids that are no longer valid are skipped, and Except also removes duplicates: stored
            // {1,2,3,3} and new {2,4} give removed {1,3}.
            ElementId[] removed = stored.Where(id => ConnectorFilters.IsValid(id)).Except(elementIds).ToArray();

            // Overrides are only cleared when something was dropped, which avoids an element
            // lookup on every run.
            if (removed.Any())
                ConnectorFilters.ClearGraphicOverrides(view, ConnectorFilters.GetElements(removed, SelfHolder0342.Apply(view)), null, StateCodes.GetConstant(66804) != 0, StateCodes.GetConstant(66808) != 0);

            // Set changes only this entity object, so the following call must hand it back with
            // the view.
            entity.Set<IList<ElementId>>(ResourceStrings.Get(286733), elementIds);
            SlotHolder973.Apply(view, entity);
        }
    }

    #endregion
}
