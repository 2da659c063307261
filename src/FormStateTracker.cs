using System;
using System.Windows.Forms;

namespace alleBex
{
    /// <summary>
    /// Whether a form holds changes its user has not saved yet. A control change marks it
    /// changed; Refresh takes the form's current state as the unchanged one.
    /// </summary>
    internal sealed class FormStateTracker
    {
        public FormStateTracker(Form form, bool isChanged)
        {
            Form = form;
            IsChanged = isChanged;
        }

        public Form Form { get; }

        public bool IsChanged { get; set; }

        internal void OnControlChanged(object sender, EventArgs e)
        {
            IsChanged = true;
        }

        internal void Refresh()
        {
            IsChanged = false;
        }
    }
}
