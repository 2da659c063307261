/*
 * Converts between a column number and a short text label, splits a cell reference into row and
 * column numbers, and formats the row and column distance between two cells. TrySplitReference and
 * FormatRange both decode column text through ColumnIndex. The class keeps no state.
 */
namespace alleBex
{
	internal sealed class CellAddress
	{
		public static string ColumnLabel(int columnNumber)
		{
			// prefix counts how many times the loop reduces columnNumber. The remainder becomes
			// the final character, and a prefix above the threshold adds one leading character, so
			// the label has at most two characters.
			int prefix = StateCodes.GetConstant(90476);
			while (columnNumber > StateCodes.GetConstant(90488))
			{
				// Checked arithmetic throws OverflowException instead of wrapping.
				prefix = checked(prefix + StateCodes.GetConstant(90480));
				columnNumber = checked(columnNumber - StateCodes.GetConstant(90484));
			}
			string label = InstanceHolder0413.Invoke(SharedHolder0182.Invoke(checked(StateCodes.GetConstant(90492) + columnNumber - StateCodes.GetConstant(90496))));
			if (prefix > StateCodes.GetConstant(90500))
			{
				label = DefaultInstanceHolder105.Invoke(InstanceHolder0413.Invoke(SharedHolder0182.Invoke(checked(StateCodes.GetConstant(90504) + prefix - StateCodes.GetConstant(90508)))), label);
			}
			return label;
		}

		public static int ColumnIndex(string column)
		{
			// Input accepted by KernelLens skips the character decoding below and is passed
			// directly to Holder0822.
			if (KernelLens.Invoke(column))
			{
				return Holder0822.Invoke(column);
			}
			column = StaticHolder154.Apply(column);
			int index = checked(Heath.Invoke(StateHolder076.Invoke(column, StateCodes.GetConstant(90512))) + StateCodes.GetConstant(90516) - StateCodes.GetConstant(90520));
			// A second decoded term is added only when the string is longer than a constant
			// length. It is weighted by a constant multiplier.
			if (StaticHolder305.Apply(column) > StateCodes.GetConstant(90524))
			{
				index = checked(index + (Heath.Invoke(StaticHolder292.Invoke(column, StateCodes.GetConstant(90528))) + StateCodes.GetConstant(90532) - StateCodes.GetConstant(90536)) * StateCodes.GetConstant(90540));
			}
			return index;
		}

		public static bool TrySplitReference(string reference, ref int row, ref int column)
		{
			reference = StaticHolder154.Apply(InstanceHolder723.Apply(reference));
			int position = StateCodes.GetConstant(90544);
			string letters = "";
			// The first run stops at the first character that fails the predicate, and the second
			// run continues from that same position.
			while (position < StaticHolder305.Apply(reference) && GlobalAnchor.Invoke(ItemIndexChecker.Apply(reference, position)))
			{
				letters = DefaultInstanceHolder105.Invoke(letters, InstanceHolder0413.Invoke(ItemIndexChecker.Apply(reference, position)));
				position = checked(position + StateCodes.GetConstant(90548));
			}
			string digits = "";
			while (position < StaticHolder305.Apply(reference) && ConstantHolder42.Invoke(ItemIndexChecker.Apply(reference, position)))
			{
				digits = DefaultInstanceHolder105.Invoke(digits, InstanceHolder0413.Invoke(ItemIndexChecker.Apply(reference, position)));
				position = checked(position + StateCodes.GetConstant(90552));
			}
			// row and column are assigned even when the method returns false, so callers must
			// check the result first.
			row = Holder0822.Invoke(digits);
			column = ColumnIndex(letters);
			// Returns true only when the two runs together consumed the whole string. Any trailing
			// character of another kind leaves position short and gives false.
			return position == StaticHolder305.Apply(reference);
		}

		public static string FormatRange(int firstRow, object firstColumn, int lastRow, object lastColumn)
		{
			// Both offsets are last minus first, so either one may be negative.
			int rowOffset = checked(lastRow - firstRow);
			int columnOffset = checked(ColumnIndex(SharedHolder0043.Invoke(lastColumn)) - ColumnIndex(SharedHolder0043.Invoke(firstColumn)));
			string format = ResourceStrings.GetString(344241);
			string rowPart;
			// A zero offset produces an empty part rather than a formatted zero.
			if (rowOffset == 0)
			{
				rowPart = "";
			}
			else
			{
				rowPart = Holder0332.Invoke(ResourceStrings.GetString(344258), rowOffset);
			}
			string columnPart;
			if (columnOffset == 0)
			{
				columnPart = "";
			}
			else
			{
				columnPart = Holder0332.Invoke(ResourceStrings.GetString(344258), columnOffset);
			}
			return MessageFormatter2.Invoke(format, rowPart, columnPart);
		}
	}
}
