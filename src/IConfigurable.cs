namespace alleBex
{
    /// <summary>
    /// A form that edits a configuration data object: it is given the stored settings and hands
    /// back the edited ones.
    /// </summary>
    internal interface IConfigurable<TSettings>
    {
        TSettings Settings { get; set; }
    }
}
