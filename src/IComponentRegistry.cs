/*
 * Declares a contract for an algorithm run that exposes a count and maps each key to an integer,
 * over values carrying KeyType endpoints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Because TVisitor is declared out, a registry of a derived visitor type can be assigned to
    /// one typed with a base visitor.
    /// </summary>
    internal interface IComponentRegistry<KeyType, ValueType, out TVisitor> : IVisitedGraphHolder<TVisitor>, IAlgorithmRun
        where ValueType : IEndpoints<KeyType>
        where TVisitor : IGraph5<KeyType, ValueType>
    {
        int ComponentCount { get; }
        [Tracked]
        IDictionary<KeyType, int> Components { get; }
    }
}
