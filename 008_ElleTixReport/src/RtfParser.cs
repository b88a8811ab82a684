using System.Windows.Forms;
using ElleTix.Sys;
using ElleTix.Utils;

namespace ElleTix.Report
{
	/// <summary>
	/// One row found in a template; positions are offsets in the text, Fields lists contained field
	/// names.
	/// </summary>
	internal class RtfRow
	{
		public int BeginPos;
		public int EndPos;
		public System.Collections.Generic.List<string> Fields = new System.Collections.Generic.List<string>();
	}

	/// <summary>
	/// Rows are kept in the order they are added.
	/// </summary>
	internal class RtfTable
	{
		public System.Collections.Generic.List<RtfRow> Rows = new System.Collections.Generic.List<RtfRow>();
	}

	/// <summary>
	/// Reads an RTF template: its [field] places and its tables (rows from \trowd to \row; rows that follow one
	/// another make one table).
	/// </summary>
	internal static class RtfParser
	{
		private static readonly System.Text.RegularExpressions.Regex field = new System.Text.RegularExpressions.Regex(@"\[([^\[\]\\{}]+)\]");

		/// <summary>The field names of a piece of the template, in order.</summary>
		public static System.Collections.Generic.List<string> GetFields(string text)
		{
			System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
			foreach (System.Text.RegularExpressions.Match m in field.Matches(text))
				if (!fields.Contains(m.Groups[1].Value.Trim())) fields.Add(m.Groups[1].Value.Trim());
			return fields;
		}

		/// <summary>The template's tables.</summary>
		public static System.Collections.Generic.List<RtfTable> Parse(string rtf)
		{
			System.Collections.Generic.List<RtfTable> tables = new System.Collections.Generic.List<RtfTable>();
			RtfTable table = null;
			int pos = 0;
			while ((pos = rtf.IndexOf("\\trowd", pos, System.StringComparison.Ordinal)) >= 0)
			{
				int end = IndexOfWord(rtf, "\\row", pos);
				if (end < 0) break;
				end += 4;
				RtfRow row = new RtfRow { BeginPos = pos, EndPos = end };
				row.Fields = GetFields(rtf.Substring(pos, end - pos));
				// A row right after the previous one (only line breaks between) belongs to the same table.
				if (table == null || rtf.Substring(table.Rows[table.Rows.Count - 1].EndPos, pos - table.Rows[table.Rows.Count - 1].EndPos).Trim().Length > 0)
				{
					table = new RtfTable();
					tables.Add(table);
				}
				table.Rows.Add(row);
				pos = end;
			}
			return tables;
		}

		/// <summary>The control word itself, not a longer one starting the same way (\row, not \rowd).</summary>
		private static int IndexOfWord(string rtf, string word, int start)
		{
			for (int i = rtf.IndexOf(word, start, System.StringComparison.Ordinal); i >= 0; i = rtf.IndexOf(word, i + 1, System.StringComparison.Ordinal))
			{
				int next = i + word.Length;
				if (next >= rtf.Length || !char.IsLetter(rtf[next])) return i;
			}
			return -1;
		}

		/// <summary>Text as RTF writes it: \, { and } escaped, characters past ASCII as \uN?.</summary>
		public static string Escape(string text)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in text ?? "")
			{
				if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c == '\n') sb.Append("\\line ");
				else if (c == '\r') continue;
				else if (c > 127) sb.Append("\\u").Append((int)(short)c).Append('?');
				else sb.Append(c);
			}
			return sb.ToString();
		}
	}
}
