/*
 * Turns Domino-style item content into plain strings and bytes for the parser. CleanText blanks
 * control and punctuation characters and replaces listed tokens in place. DecodeItemText and
 * DecodeFileData turn base64 into text or raw bytes. GetRichTextValues walks an XML rich-text node
 * recursively and picks a rendering for each child by its element name. Children of one element
 * kind are handed to GetElementMarkup, which writes selected attributes and strips fragments from
 * each child's inner XML. Both builders stitch their output from strings returned by cZVcviqrSQ,
 * so the exact output depends on that lookup.
 */
using System;
using System.Collections.Generic;
namespace NsfToPstConversion
{
    partial class DxlContentParser
    {
        /// <summary>
        /// Works on the caller's variable through ref, so every step replaces text at once. Any
        /// exception is swallowed, and the caller keeps whatever state text had reached. For
        /// example, a null tokens list throws at tokens.Count after the character pass. That leaves
        /// text blanked but untrimmed.
        /// </summary>
        private static void CleanText(ref string text, List<string> tokens, string replacement, string keepToken)
        {
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    // Each listed character becomes a space rather than being removed, so the
                    // string length stays the same until the final Trim. For example, "\tab(c)"
                    // becomes " ab c " here and "ab c" after trimming.
                    text = text.Replace('\b', ' ').Replace('\0', ' ').Replace('\t', ' ').Replace('\r', ' ').Replace('\a', ' ').Replace('\v', ' ').Replace('\x0002', ' ').Replace('/', ' ').Replace('\x0003', ' ').Replace('(', ' ').Replace(')', ' ').Replace('\x0014', ' ').Replace('\x001b', ' ').Replace('\x0010', ' ').Replace('\x0012', ' ').Replace('\x0015', ' ').Replace('\x0019', ' ').Replace('\x0004', ' ').Replace('\x0011', ' ').Replace('\x0016', ' ').Replace('\x000f', ' ').Replace('\x0019', ' ').Replace('\x000e', ' ').Replace('\x0012', ' ').Replace('\x0013', ' ');
                    if (tokens.Count > 0)
                    {
                        for (int index = 0; index < tokens.Count; index++)
                        {
                            // Each token has its own try block, so one bad token doesn't stop the
                            // rest. string.Replace throws on a null or empty token, and that token
                            // is then skipped.
                            try
                            {
                                // Tokens equal to keepToken or to the string from
                                // cZVcviqrSQ(18062) are left in the text untouched.
                                if (tokens[index] != keepToken && tokens[index] != zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18062))
                                {
                                    // Tokens are applied in list order, so an earlier replacement
                                    // can create or destroy a match for a later token.
                                    text = text.Replace(tokens[index], replacement);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Trim runs only when the loop finishes without an uncaught exception. This
                    // removes the leading and trailing spaces that the character pass may have
                    // produced.
                    text = text.Trim();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Throws rather than swallowing errors: a null argument fails on Replace, and malformed
        /// base64 raises FormatException from Convert.
        /// </summary>
        public string DecodeItemText(string encoded)
        {
            encoded = encoded.Replace('\n', ' ');
            // Convert.FromBase64String itself ignores whitespace, so newlines already replaced by
            // spaces still decode. Length and padding must still be valid once whitespace is
            // ignored.
            byte[] bytes = Convert.FromBase64String(encoded);
            string decoded = System.Text.Encoding.UTF8.GetString(bytes);
            // NUL characters in the decoded UTF-8 text become spaces, so the string does not carry
            // embedded terminators. For example, "SGk=" decodes to the bytes 72 and 105, which
            // give "Hi".
            decoded = decoded.Replace('\0', ' ');
            return decoded;
        }
        /// <summary>
        /// Returns the raw decoded bytes with no text conversion. Errors from Convert, such as
        /// FormatException for bad input, reach the caller.
        /// </summary>
        public byte[] DecodeFileData(string encoded)
        {
            byte[] bytes = Convert.FromBase64String(encoded);
            return bytes;
        }
        /// <summary>
        /// Packs the three strings into a new NodeDataValue without checking them; valueType goes
        /// into its type member.
        /// </summary>
        public braroNix.NodeDataValue getDXLParameters(string key, string value, string valueType)
        {
            return new braroNix.NodeDataValue { Key = key, Value = value, type = valueType };
        }

        /// <summary>
        /// Creates a new EntryIdConverter on every call and returns whatever its ReplaceText
        /// produces from the builder.
        /// </summary>
        private string ReplaceText(System.Text.StringBuilder builder, string oldValue, string newValue)
        {
            return new EntryIdConverter().ReplaceText(builder, oldValue, newValue);
        }
        /// <summary>
        /// Output is a header, then the selected attributes, then a closing string, followed by one
        /// fragment per child in document order. The node must expose a non-null Attributes
        /// collection, which XmlElement does; text and other non-element nodes return null there
        /// and would throw.
        /// </summary>
        public string GetElementMarkup(System.Xml.XmlNode node)
        {
            string result = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36254);
            string attributesText = "";
            int index;
            System.Xml.XmlAttribute attribute;
            string attributeName;
            if (node.Attributes.Count > 0)
            {

                for (index = 0; index < node.Attributes.Count; index++)
                {
                    attribute = node.Attributes[index];
                    attributeName = attribute.Name;
                    // Only two attribute names are written, each as name, the string from 36284,
                    // value and the string from 36292. All other attributes are dropped.
                    if (attributeName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36268))
                    {
                        attributesText += attribute.Name + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36284) + attribute.Value + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36292);
                    }
                    else if (attributeName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36300))
                    {
                        attributesText += attribute.Name + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36284) + attribute.Value + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36292);
                    }
                }
            }
            // Attributes are closed off here even when none matched, so the header is always
            // present.
            result = result + attributesText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36314);
            foreach (System.Xml.XmlNode child in node.ChildNodes)
            {
                if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36328))
                {
                    string content = child.InnerXml;
                    // The builder gets twice the content length as its capacity; an empty child
                    // gives capacity zero, which is allowed. The first strip goes through
                    // EntryIdConverter, and the next three are plain string removals, applied in
                    // this order.
                    content = ReplaceText(new System.Text.StringBuilder(content, content.Length * 2), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36340), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36346), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
                    result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36364) + content + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24576);
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36414))
                {
                    string content = child.InnerXml;
                    content = ReplaceText(new System.Text.StringBuilder(content, content.Length * 2), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36340), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36346), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
                    result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36424) + content + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24576);
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36472))
                {
                    string content = child.InnerXml;
                    content = ReplaceText(new System.Text.StringBuilder(content, content.Length * 2), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36340), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36346), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
                    result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36482) + content + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24576);
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36530))
                {
                    string content = child.InnerXml;
                    content = ReplaceText(new System.Text.StringBuilder(content, content.Length * 2), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36340), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36346), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
                    result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36556) + content + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24576);
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36604))
                {
                    // This child kind contributes no inner content, only the value of one
                    // attribute. If that attribute is absent, only the common closing string is
                    // appended.
                    string childValue = "";
                    if (child.Attributes.Count > 0)
                    {
                        for (int childIndex = 0; childIndex < child.Attributes.Count; childIndex++)
                        {
                            System.Xml.XmlAttribute childAttribute = child.Attributes[childIndex];
                            string childAttributeName = childAttribute.Name;
                            if (childAttributeName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36624))
                            {
                                childValue = childAttribute.Value;
                            }
                        }
                    }
                    result = result + childValue + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24576);
                }
                else
                {
                    // Unmatched children, text nodes included, are cleaned like the others and use
                    // the same opening string as the 36414 branch.
                    string content = child.InnerXml;
                    content = ReplaceText(new System.Text.StringBuilder(content, content.Length * 2), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36340), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36346), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
                    content = content.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
                    result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36424) + content + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(24576);
                }
            }
            return result;
        }
        /// <summary>
        /// Builds the text recursively, with each nested element handled by another call to this
        /// method. The removals at the end therefore run at every level, not just at the top.
        /// </summary>
        public string GetRichTextValues(System.Xml.XmlNode node)
        {
            string result = "";
            // addNewLine is never reassigned, so every branch that tests it appends
            // Environment.NewLine.
            bool addNewLine = true;
            foreach (System.Xml.XmlNode child in node.ChildNodes)
            {
                if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36636))
                {
                    // A child of this kind with no children adds nothing, not even a newline. This
                    // differs from every other branch.
                    if (child.HasChildNodes)
                    {
                        result += GetRichTextValues(child);
                        if (addNewLine)
                        {
                            result += Environment.NewLine;
                        }
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36652))
                {
                    // These three kinds ignore their own content and contribute only a line break.
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36664))
                {
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36676))
                {
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36694))
                {
                    if (child.HasChildNodes)
                    {
                        // The recursive result is wrapped between the strings from 36704 and
                        // 36714. The final removal drops the wrapper when its content was a single
                        // newline.
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36704) + GetRichTextValues(child) + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36714);
                    }
                    else
                    {
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36704) + child.InnerText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36714);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36726))
                {
                    if (child.HasChildNodes)
                    {
                        // inner is empty only if no grandchild added anything, or the final
                        // removals erased it. InnerText is then used, so any text is not lost.
                        string inner = GetRichTextValues(child);
                        if (string.IsNullOrEmpty(inner))
                        {
                            result += child.InnerText;
                        }
                        else
                        {
                            result += inner;
                        }
                    }
                    else
                    {
                        result += child.InnerText;
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36736))
                {
                    if (child.HasChildNodes)
                    {
                        result += GetRichTextValues(child);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36766))
                {
                    if (child.HasChildNodes)
                    {
                        // This child is handed to GetElementMarkup, which writes attributes and child
                        // fragments; a child with no children still gets its newline.
                        result += GetElementMarkup(child);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36784))
                {
                    if (child.HasChildNodes)
                    {
                        string inner = GetRichTextValues(child);
                        if (string.IsNullOrEmpty(inner))
                        {
                            result += child.InnerText;
                        }
                        else
                        {
                            // Non-empty recursive output gets a kind-specific wrapper. The
                            // InnerText fallback above is appended bare, without the wrapper.
                            result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36798) + inner + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36816);
                        }
                    }
                    else
                    {
                        // For an element with no child nodes, InnerXml and InnerText are both
                        // empty, so only the wrapper is added. For a text node, InnerXml keeps XML
                        // escaping, while the sibling branches use unescaped InnerText.
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36798) + child.InnerXml + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36816);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36836))
                {
                    if (child.HasChildNodes)
                    {
                        string inner = GetRichTextValues(child);
                        if (string.IsNullOrEmpty(inner))
                        {
                            result += child.InnerText;
                        }
                        else
                        {
                            result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36856) + inner + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36868);
                        }
                    }
                    else
                    {
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36856) + child.InnerText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36868);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36882))
                {
                    if (child.HasChildNodes)
                    {
                        string inner = GetRichTextValues(child);
                        if (string.IsNullOrEmpty(inner))
                        {
                            result += child.InnerText;
                        }
                        else
                        {
                            result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36904) + inner + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36916);
                        }
                    }
                    else
                    {
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36904) + child.InnerText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36916);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else if (child.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36930))
                {
                    // Two attributes are collected. The first is written with its own name; the
                    // second is written after the fixed string from 36986 instead of its name.
                    // Each value ends with the string from 36292.
                    string attributesText = "";
                    if (child.Attributes.Count > 0)
                    {
                        for (int index = 0; index < child.Attributes.Count; index++)
                        {
                            System.Xml.XmlAttribute attribute = child.Attributes[index];
                            string attributeName = attribute.Name;
                            if (attributeName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36948))
                            {
                                attributesText += attribute.Name + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36284) + attribute.Value + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36292);
                            }
                            else if (attributeName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36960))
                            {
                                attributesText = attributesText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36986) + attribute.Value + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36292);
                            }
                        }
                    }
                    if (child.HasChildNodes)
                    {
                        // The opening string, the collected attributes and the string from 18192
                        // come before the content, and the string from 37016 closes the fragment.
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37006) + attributesText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18192) + GetRichTextValues(child) + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37016);
                    }
                    else
                    {
                        result = result + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37006) + attributesText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18192) + child.InnerText + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37016);
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
                else
                {
                    if (child.HasChildNodes)
                    {
                        string inner = GetRichTextValues(child);
                        if (string.IsNullOrEmpty(inner))
                        {
                            result += child.InnerText;
                        }
                        else
                        {
                            result += inner;
                        }
                    }
                    else
                    {
                        result += child.InnerText;
                    }
                    if (addNewLine)
                    {
                        result += Environment.NewLine;
                    }
                }
            }
            // Removes every occurrence of the string from cZVcviqrSQ(37028) from the combined
            // output, including text that came from deeper calls.
            result = result.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37028), "");
            // Example: a 36694-kind child whose only child is a 36652-kind element gets inner
            // equal to Environment.NewLine. The wrapper then encloses just that newline, and this
            // line deletes the whole wrapper, leaving the trailing newline from that branch.
            result = result.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36704) + Environment.NewLine + zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36714), "");
            return result;
        }
    }
}
