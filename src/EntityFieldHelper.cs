using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace alleBex
{
    internal static class EntityFieldHelper
    {
        internal static Schema TryGetTypeElseCreate_Static<T>(string vendorId, Guid schemaGuid, string fieldName) => GetOrCreateSchema<T>(vendorId, schemaGuid, fieldName);

        internal static Schema GetSchema<T>(string vendorId, Guid schemaGuid, string fieldName) => GetOrCreateSchema<T>(vendorId, schemaGuid, fieldName);

        internal static Schema GetOrCreateSchema<T>(string vendorId, Guid schemaGuid, string fieldName)
        {
            Schema schema = Schema.Lookup(schemaGuid);
            if (schema != null)
            {
                return schema;
            }
            // Revit takes letters, digits and underscores alone in schema and field names, so a dotted name is written with underscores.
            string name = fieldName.Replace('.', '_');
            var builder = new SchemaBuilder(schemaGuid);
            builder.SetSchemaName(name);
            builder.SetVendorId(vendorId);
            if (typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IList<>))
            {
                builder.AddArrayField(name, typeof(T).GetGenericArguments()[0]);
            }
            else
            {
                builder.AddSimpleField(name, typeof(T));
            }
            return builder.Finish();
        }

        internal static Entity CreateEntity<T>(Schema schema, string fieldName, T value)
        {
            var entity = new Entity(schema);
            entity.Set(fieldName, value);
            return entity;
        }

        internal static bool TryGetEntityField4<T>(Element element, Schema schema, string fieldName, out T value)
        {
            Entity entity = element.GetEntity(schema);
            if (!entity.IsValid())
            {
                value = default;
                return false;
            }
            value = entity.Get<T>(fieldName);
            return true;
        }
    }
}
