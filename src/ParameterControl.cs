using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// One end of a bend, by its connector.
    /// </summary>
    internal sealed class ParameterControl
    {
        public ParameterControl(Connector connector)
        {
            Connector = connector;
        }

        public Connector Connector { get; }
    }
}
