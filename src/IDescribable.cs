namespace alleBex
{
    internal interface IDescribable
    {
        string Description { get; }
    }
}
