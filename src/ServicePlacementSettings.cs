/*
 * Mutable settings object: the constructor seeds the service id, end and union distances and the
 * insulation flag from StateCodes numeric keys, and the other values keep language defaults until
 * set. Run then passes the object and a Revit document into a filter lookup and hands the result
 * on.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.MultiRun;

namespace alleBex
{
    internal sealed class ServicePlacementSettings
    {
        #region Private Fields

        private MultiRunActionModes _actionMode;

        private int _serviceId;

        private string _placementType;
        private double _spacing;

        private double _endDistance;
        private double _unionDistance;

        private bool _includeInsulation;

        #endregion

        #region Public Constructors

        /// <summary>
        /// PlacementType stays null, Spacing 0.0, ActionMode its default enum value and
        /// ServiceButton a default tuple until they are assigned.
        /// </summary>
        public ServicePlacementSettings()
        {
            _serviceId = StateCodes.GetConstant(36348);
            _endDistance = StateCodes.GetDouble(36352);
            _unionDistance = StateCodes.GetDouble(36360);
            // Any nonzero stored value turns insulation on; zero turns it off.
            _includeInsulation = StateCodes.GetConstant(36368) != 0;
        }

        #endregion

        #region Public Properties

        public MultiRunActionModes ActionMode
        {
            get { return _actionMode; }
            set { _actionMode = value; }
        }

        public int ServiceId
        {
            get { return _serviceId; }
            set { _serviceId = value; }
        }

        public string PlacementType
        {
            get { return _placementType; }
            set { _placementType = value; }
        }

        public double Spacing
        {
            get { return _spacing; }
            set { _spacing = value; }
        }

        public double EndDistance
        {
            get { return _endDistance; }
            set { _endDistance = value; }
        }

        public double UnionDistance
        {
            get { return _unionDistance; }
            set { _unionDistance = value; }
        }

        public bool IncludeInsulation
        {
            get { return _includeInsulation; }
            set { _includeInsulation = value; }
        }
        public (FabricationServiceButton, int) ServiceButton { get; set; }

        #endregion

        #region Public methods
        public void Run(Document doc)
        {
            // Arguments are evaluated left to right: two holder calls read this object, a choice
            // kind comes from StateCodes, and the result of ConnectorFilters.Find goes with this
            // to StaticHolder0292.
            StaticHolder0292.Invoke(this, ConnectorFilters.Find(doc, SelfHolder108.Invoke(this), StaticHolder797.Invoke(this), (ChoiceKind12)StateCodes.GetConstant(36344)));
        }
        #endregion
    }
}
