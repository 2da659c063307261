/*
 * Declares a contract that exposes an array of names and a refresh call.
 */
namespace alleBex
{
    interface IGridComponent
    {
        string[] GetNames();
        void Refresh();
    }
}
