/*
 * Serializable per-user settings for one selection filter, identified by an id string.
 */
using Autodesk.Revit.UI;
using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.SelectionFilter
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SelectionFilterUserData
    {
        /// <summary>
        /// New records start with a large order value and the earliest possible last-used time
        /// until real values are assigned.
        /// </summary>
        public int Order { get; set; } = 9999;
        public DateTime LastUsedTime { get; set; } = DateTime.MinValue;
        public string Id { get; set; } = "";
       
        public string HotKey { get; set; }
        public SelectionFilterUserData()
        {

        }
    }
}
