/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class ProtectedRegistryC {
		protected internal static readonly ProtectedRegistryC Default = new ProtectedRegistryC();
	}
}
