/*
 * Contract for objects that refresh and reset, report whether they are ready, and raise Changed
 * and Completed events.
 */
namespace alleBex
{
    internal interface IRefreshable
    {
        event System.EventHandler Changed;
        void Refresh();

        bool IsReady
        {
            get;
        }

        event System.EventHandler Completed;
        void Reset();
    }
}
