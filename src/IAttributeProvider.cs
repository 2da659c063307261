/*
 * Declares a contract for fetching attribute lists, optionally by type, with an inherit flag.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
    internal interface IAttributeProvider
    {
        IList<Attribute> GetAttributes(bool inherit);
        IList<Attribute> GetAttributes(Type attributeType, bool inherit);
    }
}
