namespace alleBex {
	internal sealed class SingletonHolderB {
		internal static readonly SingletonHolderB Instance = new SingletonHolderB();
	}
}
