using System;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The edit state of one row, and the validation message its owner computes.
    /// </summary>
    public class ChangeTracker
    {
        private readonly Func<string> validationMessage;

        public ChangeTracker(bool @default, Func<string> validationMessage)
        {
            IsDefault = @default;
            this.validationMessage = validationMessage;
        }

        public bool IsDefault { get; set; }

        public ChangeTrackerState ChangeTrackerState { get; set; }

        public ChangeTrackerState State
        {
            get => ChangeTrackerState;
            set => ChangeTrackerState = value;
        }

        public string ValidationMessage => validationMessage?.Invoke();
    }
}
