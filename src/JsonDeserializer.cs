using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Settings.Forms;
using Newtonsoft.Json;

namespace alleBex
{
    /// <summary>
    /// Loads, saves and edits the configuration data classes: as JSON text in an extensible
    /// storage entity on the document's project information, or in a JSON file of the user for
    /// user-specific data. Edit opens the form that configures the data and saves what it hands
    /// back.
    /// </summary>
    internal static class JsonDeserializer
    {
        internal static T Load<T>(Document document) where T : ConfigurationDataBase, new()
        {
            var data = new T();
            // A selection configuration's default text is its category list, not JSON: its filters' defaults come from TryGetDefaultSelectionFilter.
            string text = ReadText(document, data) ?? (data is Core.Revit.Settings.SelectionConfigurationDataBase ? null : data.DefaultConfigurationData);
            return Deserialize<T>(text);
        }

        internal static T Deserialize<T>(string text) where T : ConfigurationDataBase, new()
        {
            return string.IsNullOrWhiteSpace(text) ? new T() : JsonConvert.DeserializeObject<T>(text) ?? new T();
        }

        internal static T Deserialize<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T FromDocument<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T LoadConfigurationData<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);


        internal static T LoadSettings<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T ReadSettings<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T GetConfiguration<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T GetTranslationData<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T GetResult<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T RetrieveDataOfType<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        internal static T ecdbd7f2d89baab9aa6ea7ba6db8c3ba170<T>(Document document) where T : ConfigurationDataBase, new() => Load<T>(document);

        /// <summary>
        /// Every configuration of the add-in as stored for the document (new data where none is
        /// stored).
        /// </summary>
        internal static ConfigurationDataBase[] GetConfigurations(Document document)
        {
            return typeof(ConfigurationDataBase).Assembly.GetTypes()
                .Where(type => typeof(ConfigurationDataBase).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                .Select(type => (ConfigurationDataBase)Activator.CreateInstance(type))
                .Select(data => ReadText(document, data) is string text ? (ConfigurationDataBase)JsonConvert.DeserializeObject(text, data.GetType()) ?? data : data)
                .ToArray();
        }

        internal static void Save(Document document, ConfigurationDataBase data)
        {
            string text = data.SerializeToString();
            if (data.IsUserSpecific)
            {
                string path = GetUserFilePath(data);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, text);
                return;
            }
            Schema schema = GetSchema(data);
            Element owner = document.ProjectInformation;
            var entity = new Entity(schema);
            entity.Set(schema.GetField(FieldName(data)), text);
            using (var transaction = new Transaction(document, data.RevitFieldName))
            {
                transaction.Start();
                owner.SetEntity(entity);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Opens the data's form on the stored configuration and saves what it hands back when the
        /// user accepts.
        /// </summary>
        internal static DialogResult Edit<T>(Document document) where T : ConfigurationDataBase, new()
        {
            Type formType = typeof(T).Assembly.GetTypes().Where(type => type != typeof(ConfigurationDataForm<>)).Select(type => type.IsGenericTypeDefinition ? CloseOver<T>(type) : type).FirstOrDefault(type => type != null && typeof(Form).IsAssignableFrom(type) && !type.IsAbstract
                && typeof(GenericSourceType<T>).IsAssignableFrom(type) && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                ?? typeof(ConfigurationDataForm<T>);
            using (var form = (Form)Activator.CreateInstance(formType, nonPublic: true))
            {
                var configurable = (GenericSourceType<T>)form;
                configurable.Settings = Load<T>(document);
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Save(document, configurable.Settings);
                }
                return result;
            }
        }

        /// <summary>
        /// A form written for any data of a kind, closed over this data; null where the data does not fit.
        /// A second type argument is the one that the first one's constraint fixes, as the parameter
        /// data of ProjectParametersConfigForm's configuration.
        /// </summary>
        private static Type CloseOver<T>(Type definition)
        {
            Type[] parameters = definition.GetGenericArguments();
            try
            {
                return parameters.Length == 1 ? definition.MakeGenericType(typeof(T))
                    : parameters.Length == 2 && ConstraintArgument(typeof(T), parameters[0]) is Type second ? definition.MakeGenericType(typeof(T), second) : null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// The type argument of the base of <paramref name="type"/> that the generic constraint of
        /// <paramref name="parameter"/> names; null where none fits.
        /// </summary>
        private static Type ConstraintArgument(Type type, Type parameter)
        {
            foreach (Type constraint in parameter.GetGenericParameterConstraints().Where(constraint => constraint.IsGenericType))
            {
                for (Type baseType = type; baseType != null; baseType = baseType.BaseType)
                {
                    if (baseType.IsGenericType && baseType.GetGenericTypeDefinition() == constraint.GetGenericTypeDefinition())
                    {
                        return baseType.GetGenericArguments()[0];
                    }
                }
            }
            return null;
        }

        internal static DialogResult ShowDialog<T>(Document document) where T : ConfigurationDataBase, new() => Edit<T>(document);

        internal static DialogResult StoreDataOfType<T>(Document document) where T : ConfigurationDataBase, new() => Edit<T>(document);

        internal static DialogResult LoadConfiguration<T>(Document document) where T : ConfigurationDataBase, new() => Edit<T>(document);

        /// <summary>
        /// Asks for the configuration first when the document has none stored yet.
        /// </summary>
        internal static DialogResult ShowSetupFirst<T>(Document document) where T : ConfigurationDataBase, new()
        {
            return ReadText(document, new T()) == null ? Edit<T>(document) : DialogResult.OK;
        }

        internal static DialogResult ValidateSettings<T>(Document document) where T : ConfigurationDataBase, new() => ShowSetupFirst<T>(document);

        internal static DialogResult Run<T>(Document document) where T : ConfigurationDataBase, new() => ShowSetupFirst<T>(document);

        /// <summary>
        /// The stored text, or null when there is none.
        /// </summary>
        private static string ReadText(Document document, ConfigurationDataBase data)
        {
            if (data.IsUserSpecific)
            {
                string path = GetUserFilePath(data);
                return File.Exists(path) ? File.ReadAllText(path) : null;
            }
            Schema schema = Schema.Lookup(data.RevitStorageSchemaGuid);
            if (document == null || schema == null)
            {
                return null;
            }
            Entity entity = document.ProjectInformation.GetEntity(schema);
            if (entity == null || !entity.IsValid())
            {
                return null;
            }
            string text = entity.Get<string>(schema.GetField(FieldName(data)));
            return string.IsNullOrEmpty(text) ? null : text;
        }

        private static Schema GetSchema(ConfigurationDataBase data)
        {
            Schema schema = Schema.Lookup(data.RevitStorageSchemaGuid);
            if (schema != null)
            {
                return schema;
            }
            var builder = new SchemaBuilder(data.RevitStorageSchemaGuid);
            builder.SetSchemaName(data.GetType().Name);
            builder.SetVendorId(ApplicationBase.VendorId);
            builder.AddSimpleField(FieldName(data), typeof(string));
            return builder.Finish();
        }

        /// <summary>
        /// Revit takes letters, digits and underscores alone in a field name, so a dash of the stored key is written as an underscore.
        /// </summary>
        private static string FieldName(ConfigurationDataBase data) => data.RevitFieldName.Replace('-', '_');

        private static string GetUserFilePath(ConfigurationDataBase data)
        {
            return Path.Combine(GlobalUserSettingsDataBase.DataFolder, data.GetType().Name + ".json");
        }
    }
}
