using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Sheets.Forms;

/// <summary>
/// Data shown for one sheet: the sheet and the names of its title block and title block type.
/// </summary>
internal interface SheetData
{
    ViewSheet ViewSheet { get; }

    string TitleBlock { get; set; }

    string TitleBlockType { get; set; }
}
