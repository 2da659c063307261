using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;

namespace alleBex.Core.Revit.Reporting
{
    /// <summary>
    /// A function that report expressions can call by its name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ReportCustomFunctionOperatorBase : ICustomFunctionOperator
    {
        public virtual string Name => GetType().Name;

        public abstract object Evaluate(params object[] operands);

        public abstract Type ResultType(params Type[] operands);
    }
}
