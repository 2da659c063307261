namespace alleBex
{
    internal static class RowCaster
    {
        internal static CurveBase TryCast(object segment) => segment as CurveBase;
    }
}
