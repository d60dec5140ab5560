namespace braroNix
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Turns RTF into plain text: control words and groups are dropped, the text of destinations
    /// that are not body text (font and colour tables, pictures, \* groups, ...) is skipped, \par
    /// and \line give new lines, \tab a tab, \'hh bytes are read in the document's code page and
    /// \uN as Unicode (skipping the \ucN fallback characters that follow it).
    /// </summary>
    public static class RichTextStripper
    {
        /// <summary>
        /// Groups: 1 a control word, 2 its optional signed number, 3 two hex digits after \', 4 a
        /// control symbol, 5 a brace, 6 any other single character; runs of CR/LF match no group
        /// and are dropped. One space after a control word is eaten as its delimiter, so "\par
        /// Hello" gives "par" and then H, e, l, l, o as single characters.
        /// </summary>
        private static readonly Regex _rtfToken = new Regex(@"\\([a-z]{1,32})(-?\d{1,10})?[ ]?|\\'([0-9a-f]{2})|\\([^a-z])|([{}])|[\r\n]+|(.)", RegexOptions.Singleline | RegexOptions.IgnoreCase);

        /// <summary>
        /// Meeting one of these words marks the rest of the enclosing group as skipped, even when
        /// the word appears after some of the group's text.
        /// </summary>
        private static readonly HashSet<string> _destinations = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "nonshppict", "object", "objdata",
            "themedata", "colorschememapping", "datastore", "latentstyles", "listtable",
            "listoverridetable", "listtext", "pntext", "pntxta", "pntxtb", "rsidtbl", "generator",
            "xmlnstbl", "fldinst", "filetbl", "revtbl", "mmathPr", "wgrffmtfilter", "header",
            "headerl", "headerr", "headerf", "footer", "footerl", "footerr", "footerf", "footnote",
            "annotation", "shpinst", "sp", "bkmkstart", "bkmkend", "pgptbl", "protusertbl",
            "userprops", "docvar", "htmltag", "mhtmltag", "template", "fchars", "lchars"
        };

        /// <summary>
        /// Fixed text emitted for these words outside skipped groups.
        /// </summary>
        private static readonly Dictionary<string, string> _specialCharacters = new Dictionary<string, string>
        {
            { "par", "\n" }, { "sect", "\n\n" }, { "page", "\n\n" }, { "line", "\n" }, { "tab", "\t" },
            { "emdash", "\u2014" }, { "endash", "\u2013" }, { "emspace", "\u2003" }, { "enspace", "\u2002" },
            { "qmspace", "\u2005" }, { "bullet", "\u2022" }, { "lquote", "\u2018" }, { "rquote", "\u2019" },
            { "ldblquote", "\u201C" }, { "rdblquote", "\u201D" }, { "cell", "\t" }, { "row", "\n" }
        };

        public static string StripRichTextFormat(string inputRtf)
        {
            if (inputRtf == null)
            {
                return null;
            }

            Stack<StackEntry> stack = new Stack<StackEntry>();
            bool ignorable = false;     // whether this group (and all inside it) are "ignorable"
            int ucskip = 1;             // number of ASCII characters to skip after a unicode character
            int curskip = 0;            // number of ASCII characters left to skip
            // Code page 1252 until an \ansicpg word names another.
            Encoding encoding = GetEncoding(1252);
            List<byte> pendingBytes = new List<byte>();
            StringBuilder outList = new StringBuilder();

            foreach (Match match in _rtfToken.Matches(inputRtf))
            {
                string word = match.Groups[1].Value;
                string arg = match.Groups[2].Value;
                string hex = match.Groups[3].Value;
                string character = match.Groups[4].Value;
                string brace = match.Groups[5].Value;
                string tchar = match.Groups[6].Value;

                // Bytes given as \'hh are decoded together, so a double-byte character stays whole.
                if (hex.Length == 0 && pendingBytes.Count > 0)
                {
                    outList.Append(encoding.GetString(pendingBytes.ToArray()));
                    pendingBytes.Clear();
                }

                if (brace.Length > 0)
                {
                    // Braces, control symbols and control words all end fallback skipping, so only
                    // plain characters and \'hh bytes count against it.
                    curskip = 0;
                    if (brace == "{")
                    {
                        // The new group inherits the outer state; the pushed copy lets '}' undo
                        // anything set inside.
                        stack.Push(new StackEntry(ucskip, ignorable));
                    }
                    else if (stack.Count > 0)
                    {
                        StackEntry entry = stack.Pop();
                        ucskip = entry.NumberOfCharactersToSkip;
                        ignorable = entry.Ignorable;
                    }
                }
                else if (character.Length > 0)
                {
                    curskip = 0;
                    if (character == "~")
                    {
                        if (!ignorable)
                        {
                            outList.Append('\u00A0');
                        }
                    }
                    else if ("{}\\".Contains(character))
                    {
                        if (!ignorable)
                        {
                            outList.Append(character);
                        }
                    }
                    else if (character == "*")
                    {
                        ignorable = true;
                    }
                }
                else if (word.Length > 0)
                {
                    curskip = 0;
                    if (_destinations.Contains(word))
                    {
                        ignorable = true;
                    }
                    else if (word == "ansicpg" && arg.Length > 0)
                    {
                        encoding = GetEncoding(Int32.Parse(arg));
                    }
                    else if (ignorable)
                    {
                    }
                    else if (_specialCharacters.ContainsKey(word))
                    {
                        outList.Append(_specialCharacters[word]);
                    }
                    else if (word == "uc")
                    {
                        ucskip = Int32.Parse(arg);
                    }
                    else if (word == "u")
                    {
                        int c = Int32.Parse(arg);
                        if (c < 0)
                        {
                            c += 0x10000;
                        }
                        outList.Append((char)c);
                        curskip = ucskip;
                    }
                }
                else if (hex.Length > 0)
                {
                    // A \'hh byte counts as one fallback character.
                    if (curskip > 0)
                    {
                        curskip -= 1;
                    }
                    else if (!ignorable)
                    {
                        pendingBytes.Add(Convert.ToByte(hex, 16));
                    }
                }
                else if (tchar.Length > 0)
                {
                    if (curskip > 0)
                    {
                        curskip -= 1;
                    }
                    else if (!ignorable)
                    {
                        outList.Append(tchar);
                    }
                }
            }
            // Bytes left at the end of input are decoded here, since no later token triggers the
            // flush.
            if (pendingBytes.Count > 0)
            {
                outList.Append(encoding.GetString(pendingBytes.ToArray()));
            }
            return outList.ToString();
        }

        /// <summary>
        /// Any failure to load the code page falls back to 28591.
        /// </summary>
        private static Encoding GetEncoding(int codePage)
        {
            try
            {
                return Encoding.GetEncoding(codePage);
            }
            catch
            {
                return Encoding.GetEncoding(28591);
            }
        }

        /// <summary>
        /// The state saved at '{': fallback count and skip flag of the enclosing group.
        /// </summary>
        private class StackEntry
        {
            public int NumberOfCharactersToSkip { get; set; }

            public bool Ignorable { get; set; }

            public StackEntry(int numberOfCharactersToSkip, bool ignorable)
            {
                NumberOfCharactersToSkip = numberOfCharactersToSkip;
                Ignorable = ignorable;
            }
        }
    }
}
