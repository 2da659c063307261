using Autodesk.Revit.DB;

namespace alleBex
{
	/// <summary>
	/// Covariant, so a wrapper of a derived element type passes as a base one.
	/// </summary>
	internal interface ElementCollection<out TElement> where TElement : Element
	{
		Core.Revit.Spooling.ParameterCacheData ParameterCache { get; }

		TElement Element { get; }

		/// <summary>
		/// Reads and writes the element's parameter values for grid cells.
		/// </summary>
		ValueGetter Values { get; }
	}
}
