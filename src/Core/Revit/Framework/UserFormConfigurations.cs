using System;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The saved placement of every form, kept in one XML file.
    /// </summary>
    [Serializable]
    public class UserFormConfigurations
    {
        public UserFormConfigurationData[] Configurations { get; set; } = new UserFormConfigurationData[0];
    }
}
