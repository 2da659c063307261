using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    /// <summary>
    /// The automatic renumbering button. The add-in holds no renumbering code for it: it accepts
    /// no document, so nothing is renumbered, and pressing it changes nothing.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class RenumberUpdaterId : CommandBase2
    {
        /// <summary>
        /// The name of the updater and of the renumbering transaction group.
        /// </summary>
        internal string Identifier => ClassName;

        internal bool CanRenumber(Document document, View view, bool showMessages)
        {
            return false;
        }

        internal void Renumber(Document document, View view, Element[][] elementGroups, Mode3 mode, bool includeLinked, RenumberCollectionMode collectionMode, bool showMessages)
        {
        }
    }
}
