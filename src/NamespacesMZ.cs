// Namespaces that the add-in's using directives name and that hold no type of their own.

namespace alleBex.Core.Revit.ParameterHandling
{
}

namespace alleBex.Core.Revit.ParameterPush
{
}

namespace alleBex.Core.Revit.Services
{
}

namespace alleBex.Core.Revit.Sleeves.Utils
{
}

namespace alleBex.Core.Revit.Spooling.Forms.Utility
{
}

namespace alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes
{
}

namespace alleBex.Core.Revit.Utilities.Utilities
{
}

namespace alleBex.Core.Revit.Utils
{
}

namespace alleBex.Core.Revit.Views
{
}

namespace alleBex.Core.Revit.Wires.WireSizing
{
}

namespace alleBex.Core.Settings
{
}

namespace alleBex.Core.Types
{
}

namespace alleBex.Core.UI.Forms
{
}

namespace alleBex.Core.Utilities
{
}


namespace alleBex.Core.Utils.Logging
{
}

namespace alleBex.Core.Views
{
}

namespace alleBex.Models.PackageStore.VersionUpgrade
{
}

namespace alleBex.Modules.Revit.alleBexAC.Properties
{
}

namespace alleBex.Revit
{
}

namespace alleBex.Revit.Forms
{
}

namespace alleBex.Revit.Selection
{
}

namespace alleBex.Revit.Services
{
}

namespace alleBex.Services.ErrorHandling
{
}

namespace alleBex.Shared.System
{
}

namespace alleBex.Utilities
{
}

namespace alleBex.Utilities.Extensions
{
}

namespace alleBex.Utilities.LINQ
{
}

namespace alleBex.UtilityUi.FamilyNameLists
{
}

namespace alleBex.UtilityUi.RevitObjectListComboBox
{
}

namespace alleBex.UtilityUi.RevitObjectListGridLookupComboBox
{
}

namespace alleBex.Wrappers.DevExpress
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Columns.Errors
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Columns.Grouping
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Columns.Selection
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Columns.Selection.Decimal
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Columns.Selection.Int
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Columns.Visibility
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.EditButtons
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.CheckedComboBox
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.Coding
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.MemoEx
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.PopupEditForm
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Events
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Events.Base
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.GridControls.Base
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.RepositoryItems.Lookups.Repositories
{
}

namespace alleBex.Wrappers.DevExpress.XtraGrid.Utility.Extensions
{
}

namespace torraVex.Resources.Code.DbProcessing.Snapshotting
{
}

namespace torraVex.Resources.Code.DbProcessing.Snapshotting.Models.Categories
{
}

namespace torraVex.Resources.Language
{
}
