namespace alleBex.Core.Revit.Spooling.Forms
{
    internal interface IElementHolder<out T>
    {
        T Element { get; }
    }
}
