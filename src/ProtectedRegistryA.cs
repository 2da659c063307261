/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class ProtectedRegistryA {
		protected internal static readonly ProtectedRegistryA Default = new ProtectedRegistryA();
	}
}
