/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class SingletonHolderA {
		internal static readonly SingletonHolderA Instance = new SingletonHolderA();
	}
}
