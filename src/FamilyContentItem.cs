/*
 * Extends ContentItemData with file paths, a preview image and a favorite flag, which it turns
 * into one of two shared star images.
 */
using alleBex.Core.Revit.FamilyBrowser;
using System.Drawing;

namespace alleBex
{
    internal sealed class FamilyContentItem : ContentItemData
    {
        #region Properties

        public string DisplayName
        {
            get
            {
                // Joins the inherited Family and Type, so Family "Door" and Type "900mm" give
                // "Door - 900mm"; string.Concat treats a null part as empty.
                return string.Concat(this.Family, " - ", this.Type);
            }
        }

        public string LibraryName { get; set; }
        public string FamilyFile { get; set; }
        public string ImageFile { get; set; }
        public string TypeSelectionFile { get; set; }
        public Image Image { get; set; }

        public bool IsFavorite { get; set; }

        /// <summary>
        /// Static, so both star images load once and every item shares them.
        /// </summary>
        private static Image StarSelected { get; } = Properties.Resources.Star;
        private static Image StarDeselected { get; } = Properties.Resources.Star_Greyscale;

        public Image FavoriteStar
        {
            get
            {
                // Checked on each read, so the star follows the current IsFavorite value.
                if (this.IsFavorite)
                    return StarSelected;

                return StarDeselected;
            }
        }

        #endregion
    }

}
