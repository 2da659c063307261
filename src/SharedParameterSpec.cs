using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A shared parameter that the add-in binds to the project: its name and its categories.
    /// </summary>
    internal sealed class SharedParameterSpec
    {
        public SharedParameterSpec(string name, IEnumerable<BuiltInCategory> categories)
        {
            Name = name;
            Categories = new HashSet<BuiltInCategory>(categories);
        }

        public string Name { get; }

        public HashSet<BuiltInCategory> Categories { get; }

        public bool AppliesTo(BuiltInCategory category) => Categories.Contains(category);
    }
}
