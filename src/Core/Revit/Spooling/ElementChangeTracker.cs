using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// Remembers the parameter values of an element (and, when asked, of the elements it holds)
    /// so that the names of the parameters changed since then can be listed.
    /// </summary>
    internal sealed class ElementChangeTracker : ParameterCacheData
    {
        private readonly Element element;
        private readonly Func<Element[]> getElements;
        private readonly bool includeElements;
        private Dictionary<string, string> values;

        public ElementChangeTracker(Element element, Func<Element[]> getElements, bool includeElements)
        {
            this.element = element;
            this.getElements = getElements;
            this.includeElements = includeElements;
            values = ReadValues();
        }

        internal ChangeSet Changes
        {
            get
            {
                Dictionary<string, string> current = ReadValues();
                return new ChangeSet(current
                    .Where(pair => !values.TryGetValue(pair.Key, out string value) || value != pair.Value)
                    .Select(pair => pair.Key)
                    .ToArray());
            }
        }

        /// <summary>
        /// Takes the current values as the remembered ones once the data has been loaded.
        /// </summary>
        internal void Synchronize(bool dataLoaded)
        {
            if (dataLoaded)
                values = ReadValues();
        }

        public override void Refresh()
        {
            values = ReadValues();
        }

        private Dictionary<string, string> ReadValues()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            IEnumerable<Element> elements = includeElements ? new[] { element }.Concat(getElements()) : new[] { element };
            foreach (Element item in elements)
            {
                foreach (Parameter parameter in item.Parameters)
                {
                    string name = parameter.Definition.Name;
                    if (!result.ContainsKey(name))
                        result[name] = parameter.AsValueString() ?? parameter.AsString();
                }
            }
            return result;
        }

        internal sealed class ChangeSet
        {
            internal ChangeSet(string[] parameterNames)
            {
                ParameterNames = parameterNames;
            }

            internal string[] ParameterNames { get; }
        }
    }
}
