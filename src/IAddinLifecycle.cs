using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Starts and stops the add-in together with the host application.
    /// </summary>
    internal interface IAddinLifecycle
    {
        /// <summary>
        /// Starts the add-in.
        /// </summary>
        /// <param name="application">Parameter of the Revit UIControlledApplication.</param>
        /// <returns>True if the add-in was started.</returns>
        bool TryStart(UIControlledApplication application);

        /// <summary>
        /// Stops the add-in.
        /// </summary>
        /// <param name="application">Parameter of the Revit UIControlledApplication.</param>
        void Stop(UIControlledApplication application);
    }
}
