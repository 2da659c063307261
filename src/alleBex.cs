/*
 * Adds helpers for loading and saving a DataTable as XML, turning a row into a column-name
 * dictionary, escaping text, and parsing or listing enum members by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace alleBex
{
	internal static class DataExtensions
	{
		public static void LoadXml(this DataTable self, string xml)
		{
			if (!string.IsNullOrEmpty(xml))
			{
				using (StringReader stringReader = new StringReader(xml))
				{
					XmlReadMode readMode = self.ReadXml(stringReader);
				}
				return;
			}
			// An empty or null string clears the rows instead of reading, and the columns are
			// kept.
			self.Clear();
		}

		public static string ToXmlString(this DataTable self)
		{
			string @string;
			using (StringWriter stringWriter = new StringWriter())
			{
				using (XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter))
				{
					xmlTextWriter.Formatting = Formatting.Indented;
					// WriteSchema puts the column definitions into the XML, so LoadXml can rebuild
					// the columns and not just the rows.
					self.WriteXml(xmlTextWriter, XmlWriteMode.WriteSchema);
					@string = stringWriter.ToString();
				}
			}
			return @string;
		}

		public static Dictionary<string, object> ToDictionary(this DataRow self)
		{
			// The keys are column names, which a table keeps unique, and null cells stay as
			// DBNull.Value.
			return self.Table.Columns.Cast<DataColumn>().ToDictionary((DataColumn col) => col.ColumnName, (DataColumn col) => self[col.ColumnName]);
		}

		public static string EscapeText(string input, bool space = true)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < input.Length; i++)
			{
				char c = input[i];
				bool flag = c == '%' || c == '*' || c == '[' || c == ']';
				if (flag)
				{
					// Each of these characters is wrapped in brackets, so "50%" becomes "50[%]".
					stringBuilder.Append('[').Append(c).Append(']');
				}
				else if (c == '\'')
				{
					// A single quote becomes an underscore rather than being escaped.
					stringBuilder.Append("_");
				}
				else
				{
					stringBuilder.Append(c);
				}
			}
			// When space is true, underscores are added at both ends, so "50%" gives "_50[%]_".
			return $"{(space ? "_" : "")}{stringBuilder}{(space ? "_" : "")}";
		}

		public static string Escape(string input, bool space = true)
		{
			return TextEscaper.Escape(input, space);
		}

		public static string Unescape(string input, bool space = true)
		{
			return TextEscaper.Unescape(input, space);
		}
	}

	internal static class EnumHelper
	{
		public static TEnum Parse<TEnum>(string value) where TEnum : Enum
		{
			// Matching ignores case, and an unknown name throws.
			return (TEnum)Enum.Parse(typeof(TEnum), value, true);
		}

		public static TEnum[] GetValues<TEnum>() where TEnum : Enum
		{
			return (TEnum[])Enum.GetValues(typeof(TEnum));
		}

		public static string[] GetNames<TEnum>() where TEnum : Enum
		{
			return Enum.GetNames(typeof(TEnum));
		}

		public static string GetName<TEnum>(int value) where TEnum : Enum
		{
			return Enum.GetName(typeof(TEnum), value);
		}

		public static int ParseValue<TEnum>(string value) where TEnum : Enum
		{
			return ParseValue<TEnum, int>(value);
		}

		public static TValue ParseValue<TEnum, TValue>(string value) where TEnum : Enum
		{
			// This parse is case-sensitive, unlike Parse. The member is then converted to TValue
			// through its underlying number.
			return (TValue)Convert.ChangeType(Enum.Parse(typeof(TEnum), value), typeof(TValue));
		}
	}
}
