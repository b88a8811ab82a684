/*
 * Splits a text into the part before a search term, the term itself and the part after it, finding
 * the term after lowercasing and stripping accents. SplitText builds a SplitResult holding the
 * original text, the list of parts, a flag for whether the term starts the text, and two opaque
 * marker values passed in by the caller. Small static helpers wrap each string operation with
 * casts from object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
namespace App.Models
{
	internal class SplitResult
	{
		private static string RemoveDiacritics(object c)
		{
			// NFD decomposition splits accented letters into a base letter plus combining marks,
			// which this pattern then removes; đ and Đ have no decomposed form, so they are
			// replaced by hand.
			Regex regex = new Regex("\\p{IsCombiningDiacriticalMarks}+");
			string text = (string)NormalizeText(c, NormalizationForm.FormD);
			string result = (string)ToLowerText(ReplaceChar(ReplaceChar(ReplaceMatches(regex, text, string.Empty), 'đ', 'd'), 'Đ', 'D'));
			return result;
		}

		/// <summary>
		/// Returns null only when e is non-empty and not found. Example: c "Hello World", e "wor"
		/// gives num 6 and parts "Hello ", "Wor", "ld", with matched false.
		/// </summary>
		public static SplitResult SplitText(object c, object e, object g, object i)
		{
			string plain = (string)ToPlainText(ToLowerText(c));
			List<string> list = new List<string>();
			bool matched = false;
			bool found = false;
			if (GetLength(e) != 0)
			{
				// The index is searched in the plain copy but used to cut pieces from the original
				// c.
				int num = IndexOfIgnoreCase(plain, e, StringComparison.InvariantCultureIgnoreCase);
				if (num >= 0)
				{
					// Matched is true only when the term sits at position 0.
					matched = num == 0;
					if (num > 0)
					{
						list.Add((string)SubstringOf(c, 0, num));
					}
					list.Add((string)SubstringOf(c, num, GetLength(e)));
					if (num + GetLength(e) < GetLength(c))
					{
						list.Add((string)SubstringOf(c, num + GetLength(e), GetLength(c) - num - GetLength(e)));
					}
					found = true;
				}
			}
			else
			{
				// An empty search term keeps the whole text as a single part, with matched left
				// false.
				found = true;
				list.Add((string)c);
			}
			if (!found)
			{
				return null;
			}
			SplitResult result = new SplitResult();
			SetText(result, c);
			result.SetParts(list);
			ApplyMatched(result, matched);
			result.StartMarker = g;
			result.EndMarker = i;
			return result;
		}

		public string Text
		{
			get
			{
				return (string)text;
			}
			internal set
			{
				text = value;
			}
		}

		internal List<string> GetParts()
		{
			return Parts;
		}

		private void SetParts(List<string> c)
		{
			Parts = c;
		}

		internal bool GetMatched()
		{
			return Matched;
		}

		private void SetMatched(bool c)
		{
			Matched = c;
		}

		public SplitResult()
		{
		}

		internal static object NormalizeText(object c, NormalizationForm e)
		{
			return ((string)c).Normalize(e);
		}

		internal static object ReplaceMatches(object c, object e, object g)
		{
			return ((Regex)c).Replace((string)e, (string)g);
		}

		internal static object ReplaceChar(object c, char e, char g)
		{
			return ((string)c).Replace(e, g);
		}

		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}

		internal static object ToPlainText(object c)
		{
			return RemoveDiacritics(c);
		}

		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}

		internal static int IndexOfIgnoreCase(object c, object e, StringComparison g)
		{
			return ((string)c).IndexOf((string)e, g);
		}

		internal static object SubstringOf(object c, int e, int g)
		{
			return ((string)c).Substring(e, g);
		}

		internal static void SetText(object c, object e)
		{
			((SplitResult)c).Text = (string)e;
		}

		internal static void ApplyMatched(object c, bool e)
		{
			((SplitResult)c).SetMatched(e);
		}

		/// <summary>
		/// The markers are stored as given and are not read within this class.
		/// </summary>
		internal object StartMarker;

		internal object EndMarker;

		private object text;

		internal List<string> Parts;

		internal bool Matched;
	}
}
