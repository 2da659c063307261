namespace alleBex
{
    internal static class ParameterReader
    {
        internal static double Call(ConnectorParameter parameter) => parameter.Parameter;
    }
}
