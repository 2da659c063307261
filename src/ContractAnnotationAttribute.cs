using System;

namespace alleBex
{
    /// <summary>
    /// States how a method's result relates to its arguments and out values, e.g.
    /// "=> true, edge:notnull;=> false, edge:null".
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    internal sealed class ContractAnnotationAttribute : Attribute
    {
        public ContractAnnotationAttribute(string contract)
        {
            Contract = contract;
        }

        public string Contract { get; }
    }
}
