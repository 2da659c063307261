namespace alleBex
{
    internal abstract class ViewPointPicker
    {
    }
}
