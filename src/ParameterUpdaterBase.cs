namespace alleBex
{
    internal abstract class ParameterUpdaterBase
    {
    }
}
