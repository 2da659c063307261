/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class ProtectedRegistryB {
		protected internal static readonly ProtectedRegistryB Default = new ProtectedRegistryB();
	}
}
