/*
 * Exception type carrying no message or inner exception; it declares only a parameterless
 * constructor.
 */
using System;
using System.Windows.Controls;
using Autodesk.Revit.DB;

// ReSharper disable once CheckNamespace

namespace alleBex
{
    internal sealed class ServicePlacementException : Exception
    {
        #region Public Constructors

        public ServicePlacementException()
        {
        }

        #endregion
    }
}
