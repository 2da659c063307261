/*
 * Exposes a shared instance plus a static selector that returns a pair's connector list.
 */
namespace alleBex {
	internal sealed class SingletonHolderB {
		internal static readonly SingletonHolderB Instance = new SingletonHolderB();
		/// <summary>
		/// The pair is passed by ref to avoid copying the struct, and the returned list is the same
		/// object.
		/// </summary>
		internal static System.Collections.Generic.List<Autodesk.Revit.DB.Connector> Invoke(ref System.Collections.Generic.KeyValuePair<PushValue, System.Collections.Generic.List<Autodesk.Revit.DB.Connector>> entry) => entry.Value;
	}
}
