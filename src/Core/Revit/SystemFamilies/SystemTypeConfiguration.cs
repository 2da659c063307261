using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The system family types offered for placement, per kind, and the project they are read
    /// from.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SystemTypeConfiguration
    {
        public string ReferenceProject { get; set; }

        public SystemTypeDataEntry[] Conduits { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] CableTrays { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] Busways { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] MCCables { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] Flexes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] Pathways { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] Ducts { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] FlexDucts { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] Pipes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        public SystemTypeDataEntry[] FlexPipes { get; set; } = Array.Empty<SystemTypeDataEntry>();

        /// <summary>
        /// Layout of the placement form; no settings control edits it.
        /// </summary>
        public string UI { get; set; }

        /// <summary>
        /// The type names of every configured entry.
        /// </summary>
        internal HashSet<string> CreateNameSet() =>
            new HashSet<string>(new[] { Conduits, CableTrays, Busways, MCCables, Flexes, Pathways, Ducts, FlexDucts, Pipes, FlexPipes }
                .SelectMany(entries => entries ?? Array.Empty<SystemTypeDataEntry>())
                .Select(entry => entry.TypeName));

        /// <summary>
        /// True when the element's type is one of the configured entries.
        /// </summary>
        internal bool Matches(Element element) => CreateNameSet().Contains(element.Name);

        internal bool Find(Element element) => Matches(element);

        internal bool PassesFilter(Element element) => Matches(element);
    }
}
