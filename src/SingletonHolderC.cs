/*
 * Exposes one shared instance of this sealed type, created during static initialization.
 */
namespace alleBex {
	internal sealed class SingletonHolderC {
		internal static readonly SingletonHolderC Instance = new SingletonHolderC();
	}
}
