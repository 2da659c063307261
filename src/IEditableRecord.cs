namespace alleBex
{
    internal interface IEditableRecord
    {
    }
}
