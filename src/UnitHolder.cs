namespace alleBex;

internal sealed class UnitHolder {
    internal static readonly UnitHolder Empty;
}
