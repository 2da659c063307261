namespace alleBex
{
    internal static class ParameterRecordCaster
    {
        internal static ConnectorParameter AsParameterRecord(object value) => value as ConnectorParameter;
    }
}
