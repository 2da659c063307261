// Stand-in for Revit's API: namespaces that the add-in's usings name but of which it calls nothing.
namespace Autodesk.Revit.DB.Analysis
{
	internal static class NamespaceMarker { }
}

namespace Autodesk.Revit.DB.Architecture
{
	internal static class NamespaceMarker { }
}

namespace Autodesk.Revit.DB.Visual
{
	internal static class NamespaceMarker { }
}

namespace Autodesk.Revit.DB.Structure.StructuralSections
{
	internal static class NamespaceMarker { }
}

namespace Autodesk.Revit.DB.Fabrication
{
	internal static class NamespaceMarker { }
}

