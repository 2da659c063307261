/*
 * Bundles a ConnectorQueries, a BranchNode with an integer index, and a PlacementInfo into one
 * object whose four values are fixed at construction, alongside two settable flags that are its
 * only mutable state.
 */
using System;

namespace alleBex
{
    internal sealed class BranchPlacementContext
    {
        private readonly ConnectorQueries traversal;
        private readonly BranchNode branch;
        private readonly int index;
        /// <summary>
        /// Both flags start false and change only through their property setters.
        /// </summary>
        private bool manuallyFinishBranch;
        private bool manuallyFinishAllPlacements;
        private readonly PlacementInfo placement;

        /// <summary>
        /// Arguments are stored exactly as given, with no null checks and no range check on index.
        /// </summary>
        public BranchPlacementContext(ConnectorQueries traversal, BranchNode branch, int index, PlacementInfo placement)
        {
            this.traversal = traversal;
            this.branch = branch;
            this.index = index;
            this.placement = placement;
        }

        public ConnectorQueries Traversal
        {
            get { return traversal; }
        }

        public BranchNode Branch
        {
            get { return branch; }
        }

        public int Index
        {
            get { return index; }
        }

        public bool ManuallyFinishBranch
        {
            get { return manuallyFinishBranch; }
            set { manuallyFinishBranch = value; }
        }

        public bool ManuallyFinishAllPlacements
        {
            get { return manuallyFinishAllPlacements; }
            set { manuallyFinishAllPlacements = value; }
        }

        public PlacementInfo Placement
        {
            get { return placement; }
        }
    }
}
