/*
 * Trims a value to its first separated part, and replaces text in a builder.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace NsfToPstConversion

{
	internal partial class EntryIdConverter
	{
		#region field

		string[] separators;
		List<string> entries;

		internal string ReplaceText(StringBuilder builder, string oldValue, string newValue)
		{
			// Mutates the caller's builder itself, not a copy.
			builder.Replace(oldValue, newValue);
			return builder.ToString();
		}
		#endregion field
		public string GetFirstPart(string value) {
			try{if (!string.IsNullOrEmpty(value))
			{
				var parts = value.Split(separators, System.StringSplitOptions.RemoveEmptyEntries);
				// If value holds only separators, parts is empty; the swallowed exception leaves
				// value unchanged.
				value = parts[0];
			}}catch{}
			return value;
		}

	}
}
