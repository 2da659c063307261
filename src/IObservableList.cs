/*
 * Declares a list contract over IVertexContainer and IFilter, with add and remove events beside
 * single-item bool and bulk int methods.
 */
using System.Collections.Generic;

namespace alleBex
{
    internal interface IObservableList<T> : IVertexContainer<T>, IFilter<T>
    {
        event VertexCallback<T> ItemAdded2;
        bool TryAdd([Tracked] T item);
        int AddRange3([Tracked][Params] IEnumerable<T> items);
        event VertexCallback<T> ItemRemoved2;
        bool TryRemove([Tracked] T item);
        /// <summary>
        /// Unlike AddRange3, takes a VertexFilter instead of a sequence.
        /// </summary>
        int AppendAll([Tracked][ArrayItem] VertexFilter<T> filter);
    }
}
