using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI.Events;

namespace alleBex
{
    /// <summary>
    /// Runs queued actions once, when Revit next idles. An action queued again under the same
    /// name before then replaces the earlier one.
    /// </summary>
    internal sealed class IdlingActionQueue
    {
        private readonly Dictionary<string, Action> actions = new Dictionary<string, Action>();

        internal static IdlingActionQueue Instance { get; } = new IdlingActionQueue();

        internal void Add(string name, Action action)
        {
            if (actions.Count == 0)
            {
                ActiveDocumentContext.RevitUIControlledApplication.Idling += OnIdling;
            }
            actions[name] = action;
        }

        private void OnIdling(object sender, IdlingEventArgs e)
        {
            ActiveDocumentContext.RevitUIControlledApplication.Idling -= OnIdling;
            Action[] pending = actions.Values.ToArray();
            actions.Clear();
            foreach (Action action in pending)
            {
                action();
            }
        }
    }
}
