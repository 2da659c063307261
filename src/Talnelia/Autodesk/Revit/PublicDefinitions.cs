using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Talnelia.Autodesk.Revit
{
	/// <summary>
	/// Hidden from editor completion lists, but the nested enums stay public and are named through
	/// this class. In ParameterScope, All combines the four single-bit flags: 1 + 2 + 4 + 8 = 15,
	/// which fits the byte storage. PartCutType lists Unknown last, so its zero value, and
	/// therefore its default, is Pipework rather than Unknown.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public static class PublicDefinitions
	{
		/// <summary>
		/// Represents the scope of a parameter, which can be built-in, shared, type, instance, or a combination of these.
		/// </summary>
		[Flags]
		[Serializable]
		public enum ParameterScope : byte
		{
			/// <summary>
			/// Scope is not defined.
			/// </summary>
			None = 0,
			
			/// <summary>
			/// Represents built-in parameters in Revit.
			/// </summary>
			BuiltIn = 1 << 0,

			/// <summary>
			/// Represents shared parameters in Revit.
			/// </summary>
			Shared = 1 << 1,

			/// <summary>
			/// Represents parameters that exist at the type level in Revit.
			/// </summary>
			Type = 1 << 2,

			/// <summary>
			/// Represents parameters that exist at the instance level in Revit.
			/// </summary>
			Instance = 1 << 3,

			/// <summary>
			/// All scopes, including built-in, shared, type-level, and instance-level parameters.
			/// </summary>
			All = BuiltIn | Shared | Type | Instance,

			/// <summary>
			/// Parameters of the elements a call names, of every kind.
			/// </summary>
			Selected = 1 << 4,
		}


		/// <summary>
		/// Represents the different types of part cuts that can be made in a MEP (Mechanical, Electrical, Plumbing) model.
		/// </summary>
		[Serializable]
		public enum PartCutType
		{
			/// <summary>
			/// Represents a part cut type for MEP (Mechanical, Electrical, Plumbing) pipework.
			/// </summary>
			Pipework,
			/// <summary>
			/// Represents the part cut type for rectangular ducts.
			/// </summary>
			DuctRectangular,
			/// <summary>
			/// Represents a circular duct part cut type in a MEP (Mechanical, Electrical, Plumbing) model.
			/// </summary>
			DuctRound,
			
			/// <summary>
			/// Represents a part cut of type DuctOval.
			/// </summary>
			/// <remarks>
			/// The DuctOval type is used in MEP (Mechanical, Electrical, Plumbing) models to represent an oval-shaped duct part cut.
			/// </remarks>
			DuctOval,
			/// <summary>
			/// Represents an undefined part cut type.
			/// </summary>
			Unknown,
		}
	}
}
