/*
 * Declares contracts and enumerations with no behavior: a settings interface for sheet statuses
 * and renumbering, export format and QR code position enums, and a covariant read-only indexed
 * sequence interface.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal interface ISheetStatusSettings
    {
        StatusDefinition[] StatusDefinitions { get; }
        string StatusAfterPackageSheetName { get; set; }
        bool RenumberOnCreateOrModify { get; set; }
        alleBex.Core.Revit.Renumber.RenumberCollectionMode RenumberCollectionMode { get; set; }

        void InitializeStatusDefinitions(IEnumerable<string> existingStatusNames);
    }
}

namespace alleBex.Core.Revit.Utilities
{
    public enum ExportFormat
    {
        DWG = 0,
        DWF = 1,
        DXF = 2,
        IFC = 3,
        NWC = 4,
        PDF = 5,
    }

    /// <summary>
    /// Enumeration of QRCode positions
    /// </summary>
    [Serializable]
    public enum QRCodePositions
    {
        TopLeft = 0,
        BottomLeft = 1,
        TopRight = 2,
        BottomRight = 3
    }
}


namespace alleBex
{

    /// <summary>
    /// Because T appears only in return positions, the out modifier lets an IItemSequence of a
    /// derived type be used where one of its base type is expected.
    /// </summary>
    internal interface IItemSequence<out T>
    {
        int Count { get; }
        T this[int index] { get; }

    }
}
