/*
 * Holds settings read and written by XML serialization; property initializers supply defaults for
 * values absent from stored XML.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.Utilities
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CompareDataRememberedData
    {
        /// <summary>
        /// Catches XML elements that match no property, so serializing again writes them back
        /// rather than dropping them.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public bool GroupParameters { get; set; } = true;

        public bool ShowDistinctValues { get; set; } = false;

        public bool ShowDifferencesOnly { get; set; }

        public bool FitColumnsToGrid { get; set; }

        public bool UseEnhancedSelectionDetectionMethod { get; set; }

        public int ElementLimit { get; set; } = 500;
    }
}
