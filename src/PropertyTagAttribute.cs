/*
 * Marks a property with a tag, at most once per property, and is inherited by overrides.
 */
using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    internal sealed class PropertyTagAttribute : Attribute
    {
    }
}
