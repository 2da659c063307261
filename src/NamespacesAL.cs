// Namespaces that the add-in's using directives name and that hold no type of their own.

namespace AlleBexGlobal.Extensions
{
}

namespace Talnelia.Autodesk.Revit.BuiltInFamilies
{
}

namespace Talnelia.Autodesk.Revit.BuiltInFamilies.Pipe.Conduit
{
}

namespace alleBex.Automation.Talnelia.Code.DbProcessing
{
}

namespace alleBex.Automation.Talnelia.Code.Exceptions
{
}

namespace alleBex.Core.ApiClient.Managers
{
}

namespace alleBex.Core.Data
{
}

namespace alleBex.Core.DataBinding
{
}

namespace alleBex.Core.Electrical.Standards
{
}

namespace alleBex.Core.EvaluationEngine.Data
{
}

namespace alleBex.Core.Extensions
{
}

namespace alleBex.Core.Framework
{
}

namespace alleBex.Core.Helpers
{
}

namespace alleBex.Core.Library
{
}

namespace alleBex.Core.Library.Extensions
{
}

namespace alleBex.Core.Library.Revit.Schedules
{
}

namespace alleBex.Core.Library.Revit.UI
{
}

namespace alleBex.Core.Revit.Annotations
{
}

namespace alleBex.Core.Revit.AssignLevel
{
}

namespace alleBex.Core.Revit.CommandAvailability
{
}

namespace alleBex.Core.Revit.Common
{
}

namespace alleBex.Core.Revit.ConduitRuns
{
}

namespace alleBex.Core.Revit.Connections.BranchConnector
{
}

namespace alleBex.Core.Revit.Connections.Connectors
{
}

namespace alleBex.Core.Revit.Connections.GraphBuild
{
}

namespace alleBex.Core.Revit.Electrical
{
}

namespace alleBex.Core.Revit.Electrical.Cables
{
}

namespace alleBex.Core.Revit.ElectricalCircuit
{
}

namespace alleBex.Core.Revit.Extensions
{
}

namespace alleBex.Core.Revit.External
{
}

namespace alleBex.Core.Revit.Families
{
}

namespace alleBex.Core.Revit.Library
{
}

namespace alleBex.Core.Revit.Renumber.Forms
{
}

namespace alleBex.Core.Revit.SelectionFilter.Filters
{
}

namespace alleBex.Core.Revit.Settings.Fields
{
}

namespace alleBex.Core.Revit.UI.Forms.DataCollector
{
}

namespace alleBex.Core.Revit.Utilities.Filters
{
}

namespace alleBex.Electrical.Revit.Clearance.Forms
{
}

namespace alleBex.Electrical.Revit.SystemFamilies.Conduit
{
}

namespace alleBex.ExternalCommand
{
}

namespace alleBex.Forms
{
}

namespace alleBex.Forms.Base
{
}

namespace alleBex.Helpers
{
}
