using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Events;

namespace alleBex
{
    internal static class SlotHolder108
    {
        internal static void Call(ControlledApplication application, EventHandler<ApplicationInitializedEventArgs> handler) => application.ApplicationInitialized += handler;
    }
}
