using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    sealed partial class FabricationJoiner
    {
        public FabricationJoiner(MultiTrimCommand command, Document document, Element[] firstElements, Element[] secondElements)
        {
            Command = command;
            Document = document;
            BankA = firstElements.Select(CreateFirstNode).ToArray();
            BankB = secondElements.Select(CreateSecondNode).ToArray();
            AllElements = BankA.Concat(BankB).ToArray();
        }

        /// <summary>
        /// True once the direction that bank A's free ends face is known.
        /// </summary>
        public bool IsBankAResolved => BankADirectionVector != null;

        public bool IsBankBResolved => BankBDirectionVector != null;

        /// <summary>
        /// Takes each bank's direction from its elements when every element of the bank has one
        /// free connector and all of them face the same way; otherwise the bank stays unresolved.
        /// </summary>
        public void Prepare()
        {
            BankADirectionVector = BankADirectionVector ?? GetFreeDirection(BankA);
            BankBDirectionVector = BankBDirectionVector ?? GetFreeDirection(BankB);
        }

        /// <summary>
        /// Joins every pair in one transaction named after the command.
        /// </summary>
        public void Commit()
        {
            using (var transaction = new Transaction(Document, Command.TransactionName))
            {
                transaction.Start();
                foreach (var pair in Pairs)
                    JoinPair(pair);
                transaction.Commit();
            }
        }

        static XYZ GetFreeDirection(ConnectorNode[] bank)
        {
            var free = bank.Select(node => ConnectorFilters.GetConnectors(node.Element).Where(c => !c.IsConnected).ToArray()).ToArray();
            if (free.Length == 0 || free.Any(connectors => connectors.Length != 1))
                return null;
            var direction = free[0][0].CoordinateSystem.BasisZ;
            return free.All(connectors => connectors[0].CoordinateSystem.BasisZ.IsAlmostEqualTo(direction)) ? direction : null;
        }

        /// <summary>
        /// Each node is joined at its connector that faces the bank's direction, and turns about
        /// the line through that connector along its facing.
        /// </summary>
        static void SetOrientation(ConnectorNode[] bank, XYZ direction)
        {
            foreach (var node in bank)
            {
                var connector = ConnectorFilters.GetConnectors(node.Element)
                    .OrderByDescending(c => c.CoordinateSystem.BasisZ.DotProduct(direction))
                    .First();
                node.Connector = connector;
                node.TargetConnector = connector;
                node.Axis = Line.CreateUnbound(connector.Origin, connector.CoordinateSystem.BasisZ);
            }
        }

        /// <summary>
        /// Pairs each element of bank A with the nearest element of bank B not yet paired.
        /// </summary>
        IEnumerable<SleeveRecord> GetPairs()
        {
            var remaining = BankB.ToList();
            foreach (var nodeA in BankA)
            {
                if (remaining.Count == 0)
                    yield break;
                var nodeB = remaining.OrderBy(node => node.Connector.Origin.DistanceTo(nodeA.Connector.Origin)).First();
                remaining.Remove(nodeB);
                yield return new SleeveRecord(nodeA, nodeB);
            }
        }
    }
}
