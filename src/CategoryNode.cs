/*
 * Represents one tree-list node holding either a Revit category or a named group, and exposes a
 * display name and a selection flag for that node.
 */
using Autodesk.Revit.DB;
using DevExpress.Mvvm;
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal sealed partial class CategoryNode:
        TreeListNodeBase
    {
        private readonly Category _category;
        private readonly string _groupName;
        private  bool _isSelected;

        public CategoryNode(Category category)
        {
            // Only the category is set here, so the group name stays null.
            _category = category;
        }
        public CategoryNode(string name)
        {
            _groupName = name;
        }
        public Category Category => _category;
        
        /// <summary>
        /// A group node shows its group name; otherwise the category's name is used, or an empty
        /// string when no category was given.
        /// </summary>
        public string CategoryName => IsGroup
                ? GroupName
                : _category?.Name ?? "";

        public string GroupName => _groupName;

        public bool IsSelected { get => _isSelected; set => _isSelected =value; }
    }
}
