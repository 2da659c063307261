namespace alleBex
{
    /// <summary>
    /// A parameter whose value is pushed, and the parameter that receives it.
    /// </summary>
    internal sealed class ParameterMap
    {
        internal string ParameterName { get; set; }

        internal string TargetParameterName { get; set; }
    }
}
