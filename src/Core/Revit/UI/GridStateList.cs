/*
 * Holds a serializable list of grid states together with the id of the default one and a grid
 * path; GetDefaultState looks up that default by matching each state's Id against DefaultStateId.
 */
using System;
using System.ComponentModel;
using System.Linq;
using static alleBex.Core.Utilities.OrphanedString;

namespace alleBex.Core.Revit.UI
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Serializable]
    public class GridStateList
    {
        #region Properties

        /// <summary>
        /// Starts as an empty array, so a new instance's GetDefaultState returns null instead of
        /// failing.
        /// </summary>
        public GridState[] States { get; set; } = Array.Empty<GridState>();
        public string DefaultStateId { get; set; }
        public string GridPath { get; set; }

        #endregion Properties

        #region Constructors

        public GridStateList() { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns the first matching state, or null when none match.
        /// </summary>
        internal GridState GetDefaultState() => States.FirstOrDefault<GridState>(DefaultStateComparerUnhandled);

        private bool DefaultStateComparerUnhandled(GridState _)
        {
            // EqualsUnhandled comes from the static OrphanedString import.
            return _.Id.EqualsUnhandled(DefaultStateId);
        }

        #endregion Methods
    }
}
