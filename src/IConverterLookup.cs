/*
 * Declares a lookup that maps a runtime Type to a converter value.
 */
using System;

namespace alleBex
{
	internal interface IConverterLookup
	{
		ContextValue2 FindConverter(Type type);
	}
}
