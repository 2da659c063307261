// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
	public enum AccessLevel
	{
		Public = 1,
		Vendor = 2,
		Application = 3
	}

	public enum ContainerType
	{
		Simple = 0,
		Array = 1,
		Map = 2
	}

	public class Field
	{
		internal Field(Schema schema, string name, ContainerType containerType, Type valueType, Type keyType)
		{
			Schema = schema;
			FieldName = name;
			ContainerType = containerType;
			ValueType = valueType;
			KeyType = keyType;
		}

		public Schema Schema { get; }
		public string FieldName { get; }
		public ContainerType ContainerType { get; }
		public Type ValueType { get; }
		public Type KeyType { get; }
		public string Documentation { get; internal set; } = string.Empty;
		public Guid SubSchemaGUID { get; internal set; }
		public Schema SubSchema => Schema.Lookup(SubSchemaGUID);
		internal ForgeTypeId Spec = new ForgeTypeId();
		public ForgeTypeId GetSpecTypeId() => Spec;
		public bool IsValidObject => true;
	}

	public class FieldBuilder
	{
		internal FieldBuilder(string name, ContainerType containerType, Type valueType, Type keyType)
		{
			Name = name;
			ContainerType = containerType;
			ValueType = valueType;
			KeyType = keyType;
		}

		internal string Name { get; }
		internal ContainerType ContainerType { get; }
		internal Type ValueType { get; }
		internal Type KeyType { get; }
		internal string Documentation = string.Empty;
		internal Guid SubSchemaGuid;
		internal ForgeTypeId Spec = new ForgeTypeId();

		public FieldBuilder SetDocumentation(string documentation)
		{
			Documentation = documentation;
			return this;
		}

		public FieldBuilder SetSubSchemaGUID(Guid guid)
		{
			SubSchemaGuid = guid;
			return this;
		}

		public FieldBuilder SetSpec(ForgeTypeId specTypeId)
		{
			Spec = specTypeId;
			return this;
		}

		public bool NeedsUnits() => ValueType == typeof(double) || ValueType == typeof(float) || ValueType == typeof(XYZ) || ValueType == typeof(UV);
	}

	/// <summary>The layout of an entity; schemas live for the session, as in Revit's memory.</summary>
	public class Schema
	{
		private static readonly Dictionary<Guid, Schema> Schemas = new Dictionary<Guid, Schema>();
		private readonly List<Field> fields = new List<Field>();

		internal Schema(Guid guid, string name, IEnumerable<FieldBuilder> builders)
		{
			GUID = guid;
			SchemaName = name;
			foreach (var builder in builders)
				fields.Add(new Field(this, builder.Name, builder.ContainerType, builder.ValueType, builder.KeyType)
				{
					Documentation = builder.Documentation,
					SubSchemaGUID = builder.SubSchemaGuid,
					Spec = builder.Spec
				});
			lock (Schemas)
				Schemas[guid] = this;
		}

		public Guid GUID { get; }
		public string SchemaName { get; }
		public string Documentation { get; internal set; } = string.Empty;
		public string VendorId { get; internal set; } = string.Empty;
		public Guid ApplicationGUID { get; internal set; }
		public AccessLevel ReadAccessLevel { get; internal set; } = AccessLevel.Public;
		public AccessLevel WriteAccessLevel { get; internal set; } = AccessLevel.Public;
		public bool IsValidObject => true;

		public IList<Field> ListFields() => fields.ToList();
		public Field GetField(string fieldName) => fields.FirstOrDefault(f => f.FieldName == fieldName);
		public bool ReadAccessGranted() => true;
		public bool WriteAccessGranted() => true;

		public static Schema Lookup(Guid guid)
		{
			lock (Schemas)
				return Schemas.TryGetValue(guid, out var schema) ? schema : null;
		}

		public static IList<Schema> ListSchemas()
		{
			lock (Schemas)
				return Schemas.Values.ToList();
		}

		public static void EraseSchemaAndAllEntities(Schema schema, bool overrideWriteAccessWithUserPermission)
		{
			lock (Schemas)
				Schemas.Remove(schema.GUID);
		}
	}

	public class SchemaBuilder
	{
		private readonly Guid guid;
		private readonly List<FieldBuilder> fields = new List<FieldBuilder>();
		private string name = string.Empty;
		private string documentation = string.Empty;
		private string vendorId = string.Empty;
		private Guid applicationGuid;
		private AccessLevel readAccess = AccessLevel.Public;
		private AccessLevel writeAccess = AccessLevel.Public;

		public SchemaBuilder(Guid guid)
		{
			this.guid = guid;
		}

		public SchemaBuilder SetSchemaName(string schemaName)
		{
			if (!AcceptableName(schemaName))
				throw new ArgumentException("The schema name is not acceptable.", nameof(schemaName));
			name = schemaName;
			return this;
		}

		public SchemaBuilder SetDocumentation(string documentation)
		{
			this.documentation = documentation;
			return this;
		}

		public SchemaBuilder SetVendorId(string vendorId)
		{
			this.vendorId = vendorId;
			return this;
		}

		public SchemaBuilder SetApplicationGUID(Guid applicationGUID)
		{
			applicationGuid = applicationGUID;
			return this;
		}

		public SchemaBuilder SetReadAccessLevel(AccessLevel readAccessLevel)
		{
			readAccess = readAccessLevel;
			return this;
		}

		public SchemaBuilder SetWriteAccessLevel(AccessLevel writeAccessLevel)
		{
			writeAccess = writeAccessLevel;
			return this;
		}

		private FieldBuilder Add(FieldBuilder field)
		{
			if (!AcceptableName(field.Name) || fields.Any(f => f.Name == field.Name))
				throw new ArgumentException("The field name is not acceptable or is used already.", nameof(field));
			fields.Add(field);
			return field;
		}

		public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => Add(new FieldBuilder(fieldName, ContainerType.Simple, fieldType, null));
		public FieldBuilder AddArrayField(string fieldName, Type fieldType) => Add(new FieldBuilder(fieldName, ContainerType.Array, fieldType, null));
		public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => Add(new FieldBuilder(fieldName, ContainerType.Map, valueType, keyType));

		public bool Ready() => name.Length > 0;

		public Schema Finish() =>
			new Schema(guid, name, fields)
			{
				Documentation = documentation,
				VendorId = vendorId,
				ApplicationGUID = applicationGuid,
				ReadAccessLevel = readAccess,
				WriteAccessLevel = writeAccess
			};

		public static bool AcceptableName(string name) =>
			!string.IsNullOrEmpty(name) && name.Length <= 255 && (char.IsLetter(name[0]) || name[0] == '_') && name.All(c => char.IsLetterOrDigit(c) || c == '_');

		public static bool GUIDIsValid(Guid guid) => guid != Guid.Empty;
	}

	/// <summary>Values of a schema's fields, kept on an element.</summary>
	public class Entity : IDisposable
	{
		private readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public Entity() { }

		public Entity(Schema schema)
		{
			Schema = schema;
		}

		public Entity(Guid guid) : this(Schema.Lookup(guid)) { }

		public Entity(Entity other)
		{
			Schema = other.Schema;
			foreach (var pair in other.values)
				values[pair.Key] = pair.Value;
		}

		public Schema Schema { get; }
		public Guid SchemaGUID => Schema?.GUID ?? Guid.Empty;
		public bool IsValid() => Schema != null;
		public bool IsValidObject => true;

		private Field Check(string fieldName)
		{
			var field = Schema?.GetField(fieldName);
			if (field == null)
				throw new ArgumentException("The field is not in the entity's schema.", nameof(fieldName));
			return field;
		}

		public T Get<T>(string fieldName) => Get<T>(Check(fieldName));
		public T Get<T>(string fieldName, ForgeTypeId unitTypeId) => Get<T>(Check(fieldName));
		public T Get<T>(Field field, ForgeTypeId unitTypeId) => Get<T>(field);

		public T Get<T>(Field field)
		{
			if (values.TryGetValue(field.FieldName, out var value))
				return (T)value;
			return (T)DefaultOf(typeof(T), field);
		}

		private static object DefaultOf(Type type, Field field)
		{
			if (type == typeof(string))
				return string.Empty;
			if (type == typeof(Guid))
				return Guid.Empty;
			if (type == typeof(ElementId))
				return ElementId.InvalidElementId;
			if (type == typeof(XYZ))
				return XYZ.Zero;
			if (type == typeof(UV))
				return UV.Zero;
			if (type == typeof(Entity))
				return new Entity(field.SubSchema);
			if (type.IsInterface || type.IsAbstract)
			{
				var args = type.GetGenericArguments();
				var concrete = args.Length == 2 ? typeof(Dictionary<,>).MakeGenericType(args) : typeof(List<>).MakeGenericType(args);
				return Activator.CreateInstance(concrete);
			}
			return type.IsValueType ? Activator.CreateInstance(type) : Activator.CreateInstance(type);
		}

		public void Set<T>(string fieldName, T value) => Set(Check(fieldName), value);
		public void Set<T>(string fieldName, T value, ForgeTypeId unitTypeId) => Set(Check(fieldName), value);
		public void Set<T>(Field field, T value, ForgeTypeId unitTypeId) => Set(field, value);

		public void Set<T>(Field field, T value)
		{
			if (value == null)
				throw new ArgumentNullException(nameof(value));
			values[field.FieldName] = value;
		}

		public void Clear(string fieldName) => values.Remove(Check(fieldName).FieldName);
		public void Clear(Field field) => values.Remove(field.FieldName);

		public void Dispose() { }
	}

	public class DataStorage : Element
	{
		internal DataStorage() { }

		public static DataStorage Create(Document document) => document.AddElement(new DataStorage());
	}

	public class ExtensibleStorageFilter : ElementQuickFilter
	{
		private readonly Guid schemaGuid;

		public ExtensibleStorageFilter(Guid schemaGuid) : base(false)
		{
			this.schemaGuid = schemaGuid;
		}

		internal override bool Matches(Element element) => element.Entities.ContainsKey(schemaGuid);
	}
}
