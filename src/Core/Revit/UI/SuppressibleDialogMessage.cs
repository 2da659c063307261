using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// A message that a user can choose not to be shown again.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SuppressibleDialogMessage
    {
        private bool isSuppressed;

        public string Feature { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public bool IsSuppressed
        {
            get => isSuppressed;
            set
            {
                if (isSuppressed != value)
                    IsModified = true;
                isSuppressed = value;
            }
        }

        /// <summary>
        /// True for a message that has not been stored yet.
        /// </summary>
        [XmlIgnore]
        public bool IsNew { get; set; }

        /// <summary>
        /// True once IsSuppressed has been changed on this copy.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; private set; }

        public SuppressibleDialogMessage DeepCopy()
        {
            var copy = (SuppressibleDialogMessage)MemberwiseClone();
            copy.IsModified = false;
            return copy;
        }
    }
}
