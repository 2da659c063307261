/*
 * Builds a hashable value key for a connector pairing from a service id, a profile shape and two
 * width/height pairs. The constructor splits each dimension into its smaller and larger value,
 * scales it by factors read from StateCodes and rounds it to an int. As a result, swapping the two
 * pairs or tiny floating differences give the same key. Equals and GetHashCode then work only on
 * these six stored int and enum fields.
 */
using System;
using System.Windows.Forms;  
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Data;
using System.Linq;
using DevExpress.XtraBars;
using System.Management.Automation;
using RevitAPIUI = Autodesk.Revit.UI;

namespace alleBex
{
    internal readonly struct ConnectorSizeKey : IEquatable<ConnectorSizeKey>
    {
        private readonly int ServiceId;
        private readonly ConnectorProfileType Shape;
        private readonly int SmallerWidth;
        private readonly int SmallerHeight;
        private readonly int LargerWidth;
        private readonly int LargerHeight;

        /// <summary>
        /// Width is paired with v1 and height with v2. For example, width 0.5 and v1 0.25 put 0.25
        /// into SmallerWidth and 0.5 into LargerWidth, whichever argument held which.
        /// </summary>
        internal ConnectorSizeKey(int serviceId, ConnectorProfileType shape, double width, double height, double v1, double v2)
        {
            ServiceId = serviceId;
            Shape = shape;
            // Rounding after scaling makes doubles that differ by less than half a scaled unit
            // land on the same int.
            SmallerWidth = (int)Math.Round(Math.Min(width, v1) * StateCodes.GetDouble(32812) * StateCodes.GetDouble(32820));
            SmallerHeight = (int)Math.Round(Math.Min(height, v2) * StateCodes.GetDouble(32828) * StateCodes.GetDouble(32836));
            LargerWidth = (int)Math.Round(Math.Max(width, v1) * StateCodes.GetDouble(32844) * StateCodes.GetDouble(32852));
            LargerHeight = (int)Math.Round(Math.Max(height, v2) * StateCodes.GetDouble(32860) * StateCodes.GetDouble(32868));
        }

        public bool Equals(ConnectorSizeKey other)
        {
            // Any field mismatch falls through to the result computed from StateCodes below.
            if (ServiceId == other.ServiceId && Shape == other.Shape
                && EqualityComparer<int>.Default.Equals(SmallerWidth, other.SmallerWidth)
                && EqualityComparer<int>.Default.Equals(SmallerHeight, other.SmallerHeight)
                && EqualityComparer<int>.Default.Equals(LargerWidth, other.LargerWidth))
            {
                return EqualityComparer<int>.Default.Equals(LargerHeight, other.LargerHeight);
            }
            return StateCodes.GetConstant(32784) != 0;
        }

        public override bool Equals(object obj)
        {
            // Only boxed ConnectorSizeKey values are compared field by field.
            if (obj is ConnectorSizeKey other)
            {
                return Equals(other);
            }
            return StateCodes.GetConstant(32788) != 0;
        }

        public override int GetHashCode()
        {
            // Each step XORs in one field and multiplies by a StateCodes constant, so the order of
            // the fields changes the hash.
            int hash = (ServiceId * StateCodes.GetConstant(32792) ^ (int)Shape) * StateCodes.GetConstant(32796);
            hash = (hash ^ EqualityComparer<int>.Default.GetHashCode(SmallerWidth)) * StateCodes.GetConstant(32800);
            hash = (hash ^ EqualityComparer<int>.Default.GetHashCode(SmallerHeight)) * StateCodes.GetConstant(32804);
            hash = (hash ^ EqualityComparer<int>.Default.GetHashCode(LargerWidth)) * StateCodes.GetConstant(32808);
            return hash ^ EqualityComparer<int>.Default.GetHashCode(LargerHeight);
        }
    }
}
