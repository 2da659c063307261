namespace alleBex
{
    internal sealed class ParameterSetting
    {
        internal WireSegment Target { get; set; }
    }
}
