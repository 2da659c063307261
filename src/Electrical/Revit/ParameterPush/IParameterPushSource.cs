namespace alleBex.Electrical.Revit.ParameterPush
{
    internal interface IParameterPushSource<T>
    {
    }
}
