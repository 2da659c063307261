/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class ProtectedRegistryE {
		protected internal static readonly ProtectedRegistryE Default = new ProtectedRegistryE();
	}
}
