using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using Newtonsoft.Json;

namespace alleBex.Core.Revit.Settings.Forms
{
    /// <summary>
    /// The settings form of a configuration that has no form of its own: a property grid over the
    /// members that the configuration stores, its rule lists included (added, edited and removed in
    /// the grid's collection editor). OK hands the edited data back; Cancel leaves it unsaved.
    /// </summary>
    internal sealed class ConfigurationDataForm<TSettings> : ValidatableForm, GenericSourceType<TSettings>
        where TSettings : ConfigurationDataBase, new()
    {
        private readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly Dictionary<Type, TypeDescriptionProvider> providers = new Dictionary<Type, TypeDescriptionProvider>();

        public ConfigurationDataForm()
        {
            Text = typeof(TSettings).Name;
            var action = new ConfigurationFormAction
            {
                ApplyButtonVisible = false, ResetButtonVisible = false, SaveButtonVisible = false, ValidateButtonVisible = false,
                DeleteButtonVisible = false, DuplicateButtonVisible = false, SettingsButtonVisible = false, HelpButtonVisible = false,
                DisplayNextButton = false, DisplayPreviousButton = false, DisplayAlternativeButton = false,
            };
            Controls.Add(propertyGrid);
            Controls.Add(action);
            AcceptButton = action.OKButton;
            CancelButton = action.Cancel_Button;
            ShowStoredMembersOnly(typeof(TSettings));
            Disposed += (sender, e) =>
            {
                foreach (KeyValuePair<Type, TypeDescriptionProvider> provider in providers)
                {
                    TypeDescriptor.RemoveProvider(provider.Value, provider.Key);
                }
            };
        }

        public TSettings Settings
        {
            get => (TSettings)propertyGrid.SelectedObject;
            set => propertyGrid.SelectedObject = value;
        }

        /// <summary>
        /// While the form is open, the grid shows of the data and of its rules only what is
        /// stored: members marked [XmlIgnore] or [JsonIgnore] are views over others.
        /// </summary>
        private void ShowStoredMembersOnly(Type type)
        {
            type = type.IsArray ? type.GetElementType() : type;
            if (type.Assembly != typeof(TSettings).Assembly || type.IsEnum || providers.ContainsKey(type))
            {
                return;
            }
            providers[type] = new StoredMembersProvider(TypeDescriptor.GetProvider(type));
            TypeDescriptor.AddProvider(providers[type], type);
            foreach (var property in type.GetProperties())
            {
                ShowStoredMembersOnly(property.PropertyType);
            }
        }

        private sealed class StoredMembersProvider : TypeDescriptionProvider
        {
            internal StoredMembersProvider(TypeDescriptionProvider parent) : base(parent)
            {
            }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance) => new StoredMembers(base.GetTypeDescriptor(objectType, instance));
        }

        private sealed class StoredMembers : CustomTypeDescriptor
        {
            internal StoredMembers(ICustomTypeDescriptor parent) : base(parent)
            {
            }

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                .Where(property => property.Attributes[typeof(XmlIgnoreAttribute)] == null && property.Attributes[typeof(JsonIgnoreAttribute)] == null).ToArray());
        }
    }
}
