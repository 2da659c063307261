/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class SingletonHolderD {
		internal static readonly SingletonHolderD Instance = new SingletonHolderD();
	}
}
