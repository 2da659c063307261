using System.Collections.Generic;
using DevExpress.Data.Filtering;

namespace alleBex
{
    internal static class InstanceHolder10613
    {
        internal static void Get(ICustomFunctionOperator[] operators) { foreach (var op in operators) CriteriaOperator.RegisterCustomFunction(op); }
    }
}
