/*
 * Declares an interface holding a Revit ViewSheet alongside two title block strings, plus a
 * bit-flag enumeration.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace alleBex
{
	internal interface ISheetInfo
	{		
		string TitleBlock
		{
			get; set;
		}

		string TitleBlockType
		{
			get; set;
		}

		ViewSheet ViewSheet
		{
			get; set;
		}

	}

	/// <summary>
	/// Values combine by bitwise OR, and None means no bits are set.
	/// </summary>
	[Flags]
	internal enum SheetFlags
	{
		None = 0,
		Flag1 = 1,
		Flag2 = 2,
		Flag3 = 3,
		Flag4 = 4
	}
}
