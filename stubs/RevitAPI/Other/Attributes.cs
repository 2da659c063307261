// Stand-in for Revit's API: only the members this add-in calls.
using System;

namespace Autodesk.Revit.Attributes
{
	public enum TransactionMode
	{
		Automatic = 0,
		Manual = 1,
		ReadOnly = 2
	}

	public enum RegenerationOption
	{
		Automatic = 0,
		Manual = 1
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class TransactionAttribute : Attribute
	{
		public TransactionAttribute(TransactionMode mode) { Mode = mode; }

		public TransactionMode Mode { get; }
	}

	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public class RegenerationAttribute : Attribute
	{
		public RegenerationAttribute(RegenerationOption option) { Option = option; }

		public RegenerationOption Option { get; }
	}
}
