namespace alleBex
{
    internal enum UpdateOutcome
    {
    }
}
