/*
 * Reacts to events on Windows Forms controls by rewriting the value read through CachedSlot and
 * clearing it when it parses to one value or below a threshold. Each handler casts the sender to a
 * Control. The parsing calls take values obtained from this instance. HandleControlEvents runs the
 * three handlers in a fixed order on the same sender.
 */
namespace alleBex
{
    using Autodesk.Revit.DB;
    using System;
    using System.Windows.Forms;

    internal sealed class ControlBinding
    {
        private readonly Document document;
        private readonly UnitTypeMap unit;

        public ControlBinding(Document document, UnitTypeMap unit)
        {
            this.document = document;
            this.unit = unit;
        }

        public Document Document =>
            this.document;

        public UnitTypeMap Unit =>
            this.unit;

        /// <summary>
        /// A non-empty value is replaced with the result of ConnectorFilters.CompareSizeValue, and
        /// an empty one is left untouched.
        /// </summary>
        public void OnControlLoaded(object sender, EventArgs e)
        {
            Control control = ControlCast.ToControl(sender);
            if (!TextUtilities.IsEmpty(CachedSlot.Invoke(control)))
            {
                Tag16.Invoke(control, ConnectorFilters.CompareSizeValue(CachedSlot.Invoke(control), StaticHolder0202.Get(this), AvatarFactory.Get(this), StateCodes.GetConstant(86812) != 0));
            }
        }

        public void ClearEmptyValueOnChange(object sender, EventArgs e)
        {
            Control control = ControlCast.ToControl(sender);
            if (ConnectorFilters.ParseSizeValue(CachedSlot.Invoke(control), StaticHolder0202.Get(this), AvatarFactory.Get(this)) == StateCodes.GetDouble(86816))
            {
                Tag16.Invoke(control, "");
            }
        }

        public void ClearInvalidValue(object sender, EventArgs e)
        {
            Control control = ControlCast.ToControl(sender);
            if (ConnectorFilters.ParseSizeValue(CachedSlot.Invoke(control), StaticHolder0202.Get(this), AvatarFactory.Get(this)) < StateCodes.GetDouble(86824))
            {
                Tag16.Invoke(control, "");
            }
        }

        /// <summary>
        /// Order matters: both clearing checks parse the value that OnControlLoaded may just have
        /// rewritten, and once a value is cleared the last check sees the empty value.
        /// </summary>
        public void HandleControlEvents(object sender, EventArgs e)
        {
            this.OnControlLoaded(sender, e);
            this.ClearEmptyValueOnChange(sender, e);
            this.ClearInvalidValue(sender, e);
        }
    }
}
