namespace alleBex
{
    /// <summary>
    /// Marks a form as the dialog that configures the given data class.
    /// </summary>
    internal interface IConfigurableForm<TData>
    {
    }
}
