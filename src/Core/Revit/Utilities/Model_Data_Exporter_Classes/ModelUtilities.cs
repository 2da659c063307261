using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes
{
    internal static class ModelUtilities
    {
        /// <summary>
        /// The add-in's exporter classes that can be created without arguments.
        /// </summary>
        internal static IEnumerable<Type> GetExportDestinationTypes() =>
            typeof(ModelUtilities).Assembly.GetTypes().Where(type =>
                typeof(IModelDataExportDestination).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null);
    }
}
