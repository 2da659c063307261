namespace alleBex
{
    internal interface IFilter<T>
    {
    }
}
