/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class ProtectedRegistryD {
		protected internal static readonly ProtectedRegistryD Default = new ProtectedRegistryD();
	}
}
