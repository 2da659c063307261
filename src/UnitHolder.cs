namespace alleBex;

internal sealed class UnitHolder {
    internal static readonly UnitHolder Empty;

    // The first commit hides this value; it is not recovered: it yields the empty string.
    internal static string ecba29fe325bd10ea72a42ee8b30aed8440() => "";
}
