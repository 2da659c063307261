/*
 * Holds data for linking Revit connectors. ConnectorPair stores a forward and a backward
 * connector, each with a point, and compares by value over those four references. ConnectorSet
 * bundles such a pair with related connector, line and run data. ConnectorPair's ==, != and object
 * Equals all route through the typed Equals, and GetHashCode hashes the same members, so equal
 * pairs hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace alleBex
{
    sealed class ConnectorPair : IEquatable<ConnectorPair>
    {
        private Autodesk.Revit.DB.Connector FwdConnector;
        private Autodesk.Revit.DB.XYZ FwdXYZ;
        private Autodesk.Revit.DB.Connector BackConnector;
        private Autodesk.Revit.DB.XYZ BackXYZ;

        public ConnectorPair(Autodesk.Revit.DB.Connector conn1, Autodesk.Revit.DB.XYZ xyz1, Autodesk.Revit.DB.Connector conn2, Autodesk.Revit.DB.XYZ xyz2)
        {
            FwdConnector = conn1;
            FwdXYZ = xyz1;
            BackConnector = conn2;
            BackXYZ = xyz2;
        }

        /// <summary>
        /// Shallow copy used by Clone: the new pair points at the same Connector and XYZ objects.
        /// Changing one of those objects shows in both pairs, but reassigning a property on one
        /// pair does not affect the other.
        /// </summary>
        private ConnectorPair(ConnectorPair original)
        {
            FwdConnector = original.FwdConnector;
            FwdXYZ = original.FwdXYZ;
            BackConnector = original.BackConnector;
            BackXYZ = original.BackXYZ;
        }

        /// <summary>
        /// Fixed to this sealed type and used by both Equals and GetHashCode, so a pair never
        /// equals an object of another type.
        /// </summary>
        private Type EqualityContract => typeof(ConnectorPair);

        public Autodesk.Revit.DB.Connector ForwardConnector
        {
            get => FwdConnector;
            set => FwdConnector = value;
        }

        public Autodesk.Revit.DB.XYZ Forward { get => FwdXYZ; set => FwdXYZ = value; }

        public Autodesk.Revit.DB.Connector BackwardConnector
        {
            get => BackConnector;
            set => BackConnector = value;
        }

        public Autodesk.Revit.DB.XYZ Backward { get => BackXYZ; set => BackXYZ = value; }

        /// <summary>
        /// Produces text like "ConnectorDirectionInfo { FwdConnector = ..., FwdXYZ = ...,
        /// BackConnector = ..., BackXYZ = ... }", with each member written through its own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("ConnectorDirectionInfo");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <summary>
        /// Always returns true, so ToString always puts a space before the closing brace.
        /// </summary>
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("FwdConnector = ");
            builder.Append((object)FwdConnector);
            builder.Append(", FwdXYZ = ");
            builder.Append((object)FwdXYZ);
            builder.Append(", BackConnector = ");
            builder.Append((object)BackConnector);
            builder.Append(", BackXYZ = ");
            builder.Append((object)BackXYZ);
            return true;
        }

        public static bool operator !=(ConnectorPair left, ConnectorPair right)
        {
            return !(left == right);
        }

        /// <summary>
        /// The reference test comes first, so two nulls are equal. A null left with a non-null
        /// right falls through to false without calling Equals.
        /// </summary>
        public static bool operator ==(ConnectorPair left, ConnectorPair right)
        {
            return (object)left == right || (left is not null && left.Equals(right));
        }

        /// <summary>
        /// Mixes each member's hash by multiplying the running value by -1521134295 and adding the
        /// next, and a null member adds 0. Because the properties are settable, a pair changed
        /// while it is a hash set entry or dictionary key will no longer be found.
        /// </summary>
        public override int GetHashCode()
        {
            return (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<Autodesk.Revit.DB.Connector>.Default.GetHashCode(ForwardConnector)) * -1521134295 + EqualityComparer<Autodesk.Revit.DB.XYZ>.Default.GetHashCode(Forward)) * -1521134295 + EqualityComparer<Autodesk.Revit.DB.Connector>.Default.GetHashCode(BackwardConnector)) * -1521134295 + EqualityComparer<Autodesk.Revit.DB.XYZ>.Default.GetHashCode(Backward);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ConnectorPair);
        }

        /// <summary>
        /// Compares member values with each type's default equality, so two pairs match only when
        /// all four members match under their own Equals, with null matching null.
        /// </summary>
        public bool Equals(ConnectorPair other)
        {
            return (object)this ==other || ((object)other != null &&
                EqualityContract == other.EqualityContract &&
                EqualityComparer<Autodesk.Revit.DB.Connector>.Default.Equals(FwdConnector, other.FwdConnector) &&
                EqualityComparer<Autodesk.Revit.DB.XYZ>.Default.Equals(FwdXYZ, other.FwdXYZ) &&
                EqualityComparer<Autodesk.Revit.DB.Connector>.Default.Equals(BackConnector, other.BackConnector) &&
                EqualityComparer<Autodesk.Revit.DB.XYZ>.Default.Equals(BackXYZ, other.BackXYZ));
        }

        public ConnectorPair Clone()
        {
            return new ConnectorPair(this);
        }

        /// <summary>
        /// Lets a pair be split as var (fc, fp, bc, bp) = pair, in forward-then-backward order.
        /// </summary>
        public void Deconstruct(out Autodesk.Revit.DB.Connector conn1, out Autodesk.Revit.DB.XYZ xyz1, out Autodesk.Revit.DB.Connector conn2, out Autodesk.Revit.DB.XYZ xyz2)
        {
            conn1 = FwdConnector;
            xyz1 = FwdXYZ;
            conn2 = BackConnector;
            xyz2 = BackXYZ;
        }
    }

    /// <summary>
    /// Groups a ConnectorSet2, a forward and backward ConnectorPair, line segments and an
    /// ElectricalRun. The properties are plain auto-properties with no checks, so each starts out
    /// null until set.
    /// </summary>
    sealed class ConnectorSet
    {
        public ConnectorSet2 ConnectorInfo { get; set; }

        public ConnectorPair ConnectorDirectionInfo { get; set; }

        public LineSegment[] LineInfo { get; set; }

        public ElectricalRun AssociatedRun { get; set; }
    }
}
