namespace alleBex
{
    internal interface ITextBase
    {
    }
}
