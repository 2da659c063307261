namespace alleBex.Core.Revit.RunAlignment
{
    public enum AlignmentBasis
    {
        SELECT_CONDUIT = 0,
        /// <summary>
        /// The name the run alignment command gives SELECT_CONDUIT: align to a picked source run.
        /// </summary>
        SourceRun = SELECT_CONDUIT,
        EDGE_CONDUIT = 1,
        REFERENCE_PLANE = 2,
        SELECT_FIRST_CONDUIT = 3,
    }
}
