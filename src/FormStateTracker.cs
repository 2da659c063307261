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
            this.isChanged = isChanged;
        }

        public Form Form { get; }

        private bool isChanged;

        private Func<bool> isSaved;

        /// <summary>
        /// Also true while a registered check says the form's state is not saved.
        /// </summary>
        public bool IsChanged
        {
            get => isChanged || (isSaved != null && !isSaved());
            set => isChanged = value;
        }

        /// <summary>
        /// Takes the check that tells whether the form's state is saved.
        /// </summary>
        internal void Register(Func<bool> isSaved)
        {
            this.isSaved = isSaved;
        }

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
