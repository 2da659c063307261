/*
 * Holds named integer codes grouped into nested enums inside a sealed module-style class; the
 * enums share no state, and only their numeric values carry meaning.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
	[StandardModule]
	internal sealed class ElementCodes
	{
		public enum SaveFormat
		{
			/// <summary>
			/// AutoDetermine is int.MinValue, so it sorts below every other SaveFormat member.
			/// </summary>
			AutoDetermine = -2147483648,
			CSV = 6,
			Default = 51,
			Legacy = 39
		}

		public enum ResultCode
		{
			Failure = -4160,
			Unsupported = -4107,
			Invalid = -4108
		}

		public enum ReadMode
		{
			Append = -4108,
			Read = -4131,
			Write = -4152
		}

		public enum UnitKind
		{
			None = -4142,
			Metric = 1,
			Imperial = 4119,
			Custom = -4115,
			Mixed = -4118
		}

		public enum DisplayStyle
		{
			Hidden = -4138,
			Wireframe = 1,
			Shaded = 2,
			Textured = 4
		}

		public enum LineWeight
		{
			Thin = 8,
			Medium = 9,
			Normal = 7,
			Thick = 10
		}

		public enum VisibilityState
		{
			Visible = 0,
			Unknown = -1
		}

		public enum ScopeKind
		{
			Single = 1,
			Multiple = 2
		}
	}
}
