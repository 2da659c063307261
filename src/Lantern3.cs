using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace alleBex
{
    internal static class Lantern3
    {
        internal static void Call(UIControlledApplication application, EventHandler<ViewActivatedEventArgs> handler) => application.ViewActivated += handler;
    }
}
