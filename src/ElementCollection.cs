using Autodesk.Revit.DB;

namespace alleBex
{
	/// <summary>
	/// Covariant, so a wrapper of a derived element type passes as a base one.
	/// </summary>
	internal interface ElementCollection<out TElement> where TElement : Element
	{
		ec3064a7935bacfe31ea027c2ed7e3af370 ParameterCache { get; }

		TElement Element { get; }
	}
}
