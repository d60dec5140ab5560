/*
 * Parses the lines of an exported note as XML and gathers its items into a list of name/value
 * entries and its embedded files into a list of decoded attachments. Every element and attribute
 * name it matches comes from the string lookup in braroNix, so the names below are described by
 * their role and not by their text. manageNoteContents produces the NodeDataValue list, and
 * getMessagetype accepts a list of that type, picks the entries whose key matches, and splits each
 * value into a body with an encoding and a type. getNoteID, getFormattedDateTime and
 * ConvertToUsAscii are independent string helpers that share no state with the parser. Any failure
 * while loading or walking the XML makes manageNoteContents return null.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using System.Text.RegularExpressions;
using braroNix;

namespace NsfToPstConversion
{
    partial class DxlContentParser
    {
        /// <summary>
        /// Returns an object carrying the document type, the item entries and the attachments found
        /// in the lines; any exception thrown inside the try block discards the partial results and
        /// yields null. Item entries are built by getDXLParameters from a key, a value and a node
        /// type, so the order of the list follows document order.
        /// </summary>
        public dxlfiledataobject manageNoteContents(string[] lines)
        {
            dxlfiledataobject returnobject = new dxlfiledataobject();
            List<NodeDataValue> datavalue = new List<NodeDataValue>();
            List<AttachmentFal> attachments = new List<AttachmentFal>();
            // Stays empty unless a matching attribute is found; only returnobject.doctype is read
            // by callers of this method.
            string doctype = "";
            string serializedData = "";
            StringBuilder sb = new StringBuilder();
            // Rejoins the lines with AppendLine so the XML can be loaded as one string; the line
            // count is kept because removed lines are blanked rather than dropped.
            foreach (string line in lines)
            {
                string dxlline = line;
                // A line is lowercased before the test, so any line whose lowercase form contains
                // the looked-up text is cleared entirely, whatever else it holds.
                if (dxlline.ToLower().Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37046)))
                {
                    dxlline = "";
                }
                sb.AppendLine(dxlline);
            }
            serializedData = sb.ToString();
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the note
            // text may reference.
            doc.XmlResolver = null;
            try
            {
                // Malformed text throws here and ends in the catch below, so a single bad line
                // makes the whole note come back as null.
                doc.LoadXml(serializedData);
                // Only the document's top-level nodes are examined; one looked-up name is walked
                // in depth, and a second name is only searched for a document type.
                foreach (XmlNode node in doc.ChildNodes)
                {
                    if (node.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37070))
                    {
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            // The same looked-up string serves here as an attribute name and,
                            // further down, as the name of a second top-level node.
                            if (attr.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37090))
                            {
                                doctype = attr.Value;
                                returnobject.doctype = doctype;
                            }
                        }
                        if (node.HasChildNodes)
                        {
                            // Three kinds of child are handled, told apart by name: one holding
                            // five kinds of text group, one holding named entries, and one holding
                            // either attachments or item values. Children with any other name are
                            // skipped.
                            foreach (XmlNode childnode in node.ChildNodes)
                            {
                                if (childnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37102))
                                {
                                    if (childnode.HasChildNodes)
                                    {
                                        // Each of the five group names is handled the same way:
                                        // every child carrying the text-node name becomes an entry
                                        // whose key is the group's name, whose value is its
                                        // InnerText and whose type is that child's name.
                                        foreach (XmlNode subnode in childnode.ChildNodes)
                                        {
                                            if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37156))
                                            {
                                                if (subnode.HasChildNodes)
                                                {
                                                    foreach (XmlNode textnode in subnode.ChildNodes)
                                                    {
                                                        if (textnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
                                                        {
                                                            datavalue.Add(getDXLParameters(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37156), textnode.InnerText, textnode.Name));
                                                        }
                                                    }
                                                }
                                            }
                                            else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37174))
                                            {
                                                if (subnode.HasChildNodes)
                                                {
                                                    foreach (XmlNode textnode in subnode.ChildNodes)
                                                    {
                                                        if (textnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
                                                        {
                                                            datavalue.Add(getDXLParameters(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37174), textnode.InnerText, textnode.Name));
                                                        }
                                                    }
                                                }
                                            }
                                            else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37194))
                                            {
                                                if (subnode.HasChildNodes)
                                                {
                                                    foreach (XmlNode textnode in subnode.ChildNodes)
                                                    {
                                                        if (textnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
                                                        {
                                                            datavalue.Add(getDXLParameters(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37194), textnode.InnerText, textnode.Name));
                                                        }
                                                    }
                                                }
                                            }
                                            else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37212))
                                            {
                                                if (subnode.HasChildNodes)
                                                {
                                                    foreach (XmlNode textnode in subnode.ChildNodes)
                                                    {
                                                        if (textnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
                                                        {
                                                            datavalue.Add(getDXLParameters(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37212), textnode.InnerText, textnode.Name));
                                                        }
                                                    }
                                                }
                                            }
                                            else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37240))
                                            {
                                                if (subnode.HasChildNodes)
                                                {
                                                    foreach (XmlNode textnode in subnode.ChildNodes)
                                                    {
                                                        if (textnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
                                                        {
                                                            datavalue.Add(getDXLParameters(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37240), textnode.InnerText, textnode.Name));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    continue;
                                }
                                else if (childnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37122))
                                {
                                    if (childnode.HasChildNodes)
                                    {
                                        foreach (XmlNode subnode in childnode.ChildNodes)
                                        {
                                            // Each direct child with the matching name becomes an
                                            // entry keyed by that same looked-up name; the same
                                            // string is later used as the attribute that carries
                                            // an attachment's file name.
                                            if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36624))
                                            {
                                                datavalue.Add(getDXLParameters(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36624), subnode.InnerText, subnode.Name));
                                            }
                                        }
                                    }
                                    continue;
                                }
                                else if (childnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37144))
                                {
                                    // Children with no attributes are ignored entirely, because
                                    // the branch is chosen by the value of the first attribute.
                                    if (childnode.Attributes.Count > 0)
                                    {
                                        // Only the first attribute by position is compared, so the
                                        // attribute order in the source decides between the
                                        // attachment branch and the item branch.
                                        if (childnode.Attributes[0].Value == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18616))
                                        {
                                            if (childnode.HasChildNodes)
                                            {
                                                foreach (XmlNode subnode in childnode.ChildNodes)
                                                {
                                                    // Declared outside the loops and reassigned for each
                                                    // file, but a new AttachmentFal is created for every
                                                    // attachment, so no two list entries share one
                                                    // object.
                                                    string valuestring;
                                                    byte[] mydata;
                                                    AttachmentFal myfile;
                                                    // Attachments are three levels deep: a container,
                                                    // then a file element with children, then one or
                                                    // more data children whose text is the encoded
                                                    // content.
                                                    if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37286) && subnode.HasChildNodes)
                                                    {
                                                        foreach (XmlNode filenode in subnode.ChildNodes)
                                                        {
                                                            if (filenode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37302) && filenode.HasChildNodes)
                                                            {
                                                                // Reset for each file element, so a file without the
                                                                // name attribute gets an empty name rather than the
                                                                // name of the previous file.
                                                                string filename = "";
                                                                foreach (XmlAttribute filevalue in filenode.Attributes)
                                                                {
                                                                    if (filevalue.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36624))
                                                                    {
                                                                        filename = filevalue.Value;
                                                                    }
                                                                }
                                                                // Each data child produces its own attachment, so a
                                                                // file element with two data children yields two
                                                                // attachments under the same file name.
                                                                foreach (XmlNode filenodes in filenode.ChildNodes)
                                                                {
                                                                    if (filenodes.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37314))
                                                                    {
                                                                        valuestring = filenodes.InnerText;
                                                                        // The same two looked-up strings are stripped here
                                                                        // and in getNoteID, and the first of them is also
                                                                        // the separator used by getMessagetype.
                                                                        valuestring = valuestring.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
                                                                        valuestring = valuestring.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
                                                                        // DecodeFileData turns the cleaned text into the
                                                                        // attachment's bytes; if it throws, the whole note
                                                                        // is returned as null.
                                                                        mydata = DecodeFileData(valuestring);
                                                                        myfile = new AttachmentFal();
                                                                        myfile.filename = filename;
                                                                        myfile.filedata = mydata;
                                                                        attachments.Add(myfile);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (childnode.HasChildNodes)
                                        {
                                            foreach (XmlNode subnode in childnode.ChildNodes)
                                            {
                                                if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37334))
                                                {
                                                    string valuestring = "";
                                                    string decodekey = "";
                                                    // The raw text is decoded first and then has two
                                                    // looked-up strings removed; the StringBuilder
                                                    // starts with double the text's length as capacity,
                                                    // giving ReplaceText room to grow the text without
                                                    // reallocating at once.
                                                    valuestring = DecodeItemText(subnode.InnerText);
                                                    valuestring = ReplaceText(new StringBuilder(valuestring, valuestring.Length * 2), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36340), "");
                                                    valuestring = valuestring.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36346), "");
                                                    // Only the first non-empty segment split on
                                                    // itemSeparator is kept, so a multi-value item keeps
                                                    // just its first value.
                                                    string[] valuelines = valuestring.Split(itemSeparator, StringSplitOptions.RemoveEmptyEntries);
                                                    valuestring = valuelines.Length > 0 ? valuelines[0] : "";
                                                    // The branch already requires at least one
                                                    // attribute, so the key is the first attribute's
                                                    // value and is not left empty here.
                                                    if (childnode.Attributes.Count > 0)
                                                    {
                                                        decodekey = childnode.Attributes[0].Value.ToString();
                                                    }
                                                    datavalue.Add(getDXLParameters(decodekey, valuestring, subnode.Name));
                                                }
                                                else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
                                                {
                                                    string propertyvalue = "";
                                                    string propertyname = "";
                                                    // Unlike the decoded branch above, this value is
                                                    // stored exactly as InnerText, with no decoding,
                                                    // stripping or splitting.
                                                    propertyvalue = subnode.InnerText;
                                                    if (childnode.Attributes.Count > 0)
                                                    {
                                                        propertyname = childnode.Attributes[0].Value.ToString();
                                                    }

                                                    datavalue.Add(getDXLParameters(propertyname, propertyvalue, subnode.Name));
                                                }
                                                else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37360))
                                                {
                                                    string datetimevalue = "";
                                                    string datetimename = "";
                                                    // The date text is stored as it stands;
                                                    // getFormattedDateTime can turn it into a
                                                    // displayable string later.
                                                    datetimevalue = subnode.InnerText;
                                                    if (childnode.Attributes.Count > 0)
                                                    {
                                                        datetimename = childnode.Attributes[0].Value.ToString();
                                                    }
                                                    datavalue.Add(getDXLParameters(datetimename, datetimevalue, subnode.Name));
                                                }
                                                else if (subnode.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37372))
                                                {
                                                    string richtextvalue = "";
                                                    string richtextname = "";
                                                    // The element's inner markup is kept only as a
                                                    // fallback in case the extracted text comes out
                                                    // empty.
                                                    richtextvalue = subnode.InnerXml;
                                                    if (childnode.Attributes.Count > 0)
                                                    {
                                                        richtextname = childnode.Attributes[0].Value.ToString();
                                                    }
                                                    // The extracted text from GetRichTextValues is
                                                    // appended to a fixed looked-up prefix, and the
                                                    // markup fallback below is used only if prefix and
                                                    // extracted text together are empty.
                                                    string richText = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37392);
                                                    richText = richText + GetRichTextValues(subnode);
                                                    if (!string.IsNullOrEmpty(richText))
                                                    {
                                                        // The entry's type is the rich-text element's name,
                                                        // which is the type that getMessagetype tests for to
                                                        // take its single-body path.
                                                        datavalue.Add(getDXLParameters(richtextname, richText, subnode.Name));
                                                    }
                                                    else
                                                    {
                                                        datavalue.Add(getDXLParameters(richtextname, richtextvalue, subnode.Name));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (node.Name == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37090))
                    {
                        foreach (XmlAttribute attr in node.Attributes)
                        {
                            if (attr.Value == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18398))
                            {
                                doctype = attr.Value;
                                returnobject.doctype = doctype;

                            }
                        }
                    }
                }
                // Both lists are attached even when empty, so callers get empty lists rather than
                // null for a note that loaded but held nothing recognised.
                returnobject.dxldata = datavalue;
                returnobject.Attachments = attachments;
                return returnobject;
            }
            catch
            {
                // Every exception is swallowed, so callers must test for null and cannot tell a
                // malformed note from a failure inside a helper.
                return null;
            }
        }

        /// <summary>
        /// Strips the same two looked-up strings used in attachment cleanup, then the caller's
        /// header text, then surrounding white space. String.Replace throws when its old value is
        /// null or empty, so m_DxlUnwantedHeader must hold at least one character.
        /// </summary>
        public string getNoteID(string m_DxlNoteInfo, string m_DxlUnwantedHeader)
        {
            m_DxlNoteInfo = m_DxlNoteInfo.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), "");
            m_DxlNoteInfo = m_DxlNoteInfo.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), "");
            m_DxlNoteInfo = m_DxlNoteInfo.Replace(m_DxlUnwantedHeader, "");
            m_DxlNoteInfo = m_DxlNoteInfo.Trim();
            return m_DxlNoteInfo;
        }

        /// <summary>
        /// Builds message bodies from entries whose lowercased key contains the lowercased
        /// extractType, but only when extractType equals one looked-up value exactly and with case;
        /// for any other extractType the result is an empty list. At most one body comes from each
        /// matching entry.
        /// </summary>
        public List<messageBody> getMessagetype(List<NodeDataValue> nodecontents, string extractType)
        {
            // The same looked-up string stripped from note IDs and attachment data splits a value
            // into its pieces here.
            string[] messageSeparator = new string[] { zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356) };
            List<messageBody> returnValue = new List<messageBody>();
            foreach (NodeDataValue dNode in nodecontents)
            {
                string dNodeKey = dNode.Key.ToLower();
                string dNodeValue = dNode.Value;
                // Entity replacement is applied before any test, so both the key match and the
                // later split see the replaced text.
                dNodeValue = ReplaceHtmlEntities(dNodeValue);
                if (dNodeKey.Contains(extractType.ToLower()) && extractType == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18674))
                {
                    // Rich-text entries take a short path: only the entry whose key equals a
                    // second looked-up value becomes a body, with the rich-text type and no
                    // encoding, and the other rich-text entries are dropped.
                    if (dNode.type == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37372))
                    {
                        // The emptiness test reads the original value, while the body stores the
                        // value after entity replacement.
                        if (!String.IsNullOrEmpty(dNode.Value.ToString()))
                        {
                            if (dNodeKey == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37562))
                            {
                                messageBody messages = new messageBody();
                                messages.messagetype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37372);
                                messages.encoding = "";
                                messages.MessageBody = dNodeValue.ToString();
                                returnValue.Add(messages);
                            }
                        }

                    }
                    else
                    {
                        // Entity replacement runs here a second time on the already replaced value
                        // before splitting.
                        dNodeValue = ReplaceHtmlEntities(dNodeValue);
                        // Empty pieces are dropped, so runs of separators do not add blank lines
                        // to the body.
                        string[] msgarr = dNodeValue.Split(messageSeparator, StringSplitOptions.RemoveEmptyEntries);
                        StringBuilder msg = new StringBuilder();
                        bool datapresent = false;
                        string msgencoding = "";
                        string msgtype = "";
                        // Each piece is checked for an encoding header and, until one is found,
                        // for a type header; pieces that come after the type header are then added
                        // to the body.
                        foreach (string msgdata in msgarr)
                        {
                            string message = msgdata;
                            if (message.ToLower().Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37574)))
                            {
                                // If the first pattern fails, a newline is appended to the piece
                                // and a second pattern is tried; that newline stays on the piece
                                // and is carried into the body text when the piece is appended
                                // below.
                                Regex charsetcheck = new Regex(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37630));
                                Match checkstatus = charsetcheck.Match(message.ToLower());
                                if (!checkstatus.Success)
                                {
                                    charsetcheck = new Regex(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37698));
                                    message += Environment.NewLine;
                                    checkstatus = charsetcheck.Match(message.ToLower());
                                }
                                if (checkstatus.Success)
                                {
                                    // The marker and one more looked-up string are removed and the
                                    // rest is trimmed; a later piece with an encoding header
                                    // overwrites an earlier one, so the last match wins.
                                    string encodeval = checkstatus.Value;
                                    encodeval = encodeval.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37574), "");
                                    if (!string.IsNullOrEmpty(encodeval))
                                    {
                                        encodeval = encodeval.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18630), "");
                                        encodeval = encodeval.Trim();
                                        msgencoding = encodeval;
                                    }

                                }
                            }

                            // Only the first piece containing the type marker is examined, because
                            // datapresent is set after it even when neither pattern matches and
                            // msgtype stays empty.
                            if (!datapresent && message.ToLower().Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37768)))
                            {

                                Regex typecheck = new Regex(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37798));
                                Match checkstatus = typecheck.Match(message.ToLower());
                                if (!checkstatus.Success)
                                {
                                    typecheck = new Regex(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37840));
                                    message += Environment.NewLine;
                                    checkstatus = typecheck.Match(message.ToLower());
                                }
                                if (checkstatus.Success)
                                {
                                    // Six exact values map to fixed type names; a value containing
                                    // a seventh looked-up string is kept as it stands, and
                                    // anything else gets a type that stops collection.
                                    string typeval = checkstatus.Value;
                                    typeval = typeval.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37768), "");
                                    typeval = typeval.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18630), "");
                                    typeval = typeval.Trim();
                                    if (typeval == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37884))
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37914);
                                    }
                                    else if (typeval == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37934))
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20158);
                                    }
                                    else if (typeval == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37956))
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37360);
                                    }
                                    else if (typeval == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37980))
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38022);
                                    }
                                    else if (typeval == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38054))
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37372);
                                    }
                                    else if (typeval == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38084))
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38106);
                                    }
                                    else if (typeval.ToLower().Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38118)))
                                    {
                                        msgtype = typeval;
                                    }
                                    else
                                    {
                                        msgtype = zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20524);
                                    }
                                    // The header piece itself is cleared, so it adds only an empty
                                    // line to the body instead of its header text.
                                    message = "";
                                }
                                datapresent = true;
                            }
                            // Pieces before the type header are never collected, and with the
                            // stopping type nothing is, so that entry yields no body.
                            if (datapresent && msgtype != zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20524))
                            {
                                msg.Append(message + Environment.NewLine);
                            }

                        }
                        // A body is added only when something was collected; the empty line left
                        // by the header piece already makes the text non-empty when collection is
                        // allowed.
                        if (!string.IsNullOrEmpty(msg.ToString()))
                        {
                            messageBody messages = new messageBody();
                            messages.messagetype = msgtype;
                            messages.encoding = msgencoding;
                            messages.MessageBody = msg.ToString();
                            returnValue.Add(messages);
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Null, empty and short values come back unchanged; a seven-character value is the
        /// shortest one that gets parsed, and a six-character one is returned as given. A value
        /// that cannot be parsed by any route becomes an empty string.
        /// </summary>
        public string getFormattedDateTime(string DateValue)
        {
            if (!String.IsNullOrEmpty(DateValue))
            {
                if (DateValue.Length > 6)
                {
                    DateTime date = new DateTime();
                    try
                    {
                        try
                        {
                            // The value is cut at the first of three looked-up separators and only
                            // the first non-empty piece is kept; a value made only of separators
                            // leaves no piece, so the index throws and the fallback below runs.
                            string[] parsedate = new string[] { zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38144), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38152), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38160) };
                            // DateValue is overwritten before parsing, so if Parse fails the
                            // fallback below works on this shortened value rather than on the
                            // input.
                            DateValue = DateValue.Split(parsedate, StringSplitOptions.RemoveEmptyEntries)[0];
                            // Parse and ToString both use the current culture, so the same input
                            // can give different text on machines with other regional settings.
                            date = DateTime.Parse(DateValue);
                            DateValue = date.ToString();
                        }
                        catch
                        {
                            // The fallback for values holding both looked-up strings takes the
                            // text before the first comma, replaces one string with another, and
                            // tries two exact formats in turn with the current culture.
                            if (DateValue.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31154)) && DateValue.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31752)))
                            {
                                string date1 = "";
                                if (DateValue.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31154)))
                                {
                                    date1 = DateValue.Split(',')[0];
                                }
                                if (date1.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31752)))
                                {
                                    date1 = date1.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31752), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
                                }
                                try
                                {
                                    date = DateTime.ParseExact(date1, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38176), null);
                                }
                                catch
                                {
                                    // The second format is tried only on the text before the first
                                    // space; if there is no space, or it also fails, date stays at
                                    // its default.
                                    if (date1.Contains(' '))
                                    {
                                        date1 = date1.Split(' ')[0];
                                        try
                                        {
                                            date = DateTime.ParseExact(date1, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38210), null);
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                                // When both exact formats fail, date keeps its default value, the
                                // minimum DateTime, and an empty string is returned instead.
                                DateValue = date == new DateTime() ? "" : date.ToString();
                            }
                            else
                            {
                                // This route converts to local time, unlike the first one; a
                                // parsed value without zone information has an unspecified kind,
                                // so ToLocalTime treats it as UTC and shifts it by the machine's
                                // offset.
                                DateTime fdate = DateTime.Parse(DateValue);
                                DateValue = fdate.ToLocalTime().ToString();
                            }
                        }
                    }
                    catch
                    {
                        // Reached when the last Parse or the local conversion throws, since both
                        // exact-format routes catch their own failures.
                        DateValue = "";
                    }
                }
            }
            return DateValue;
        }

        /// <summary>
        /// Encodes the text as UTF-8 and converts the bytes to ASCII, so ASCII characters pass
        /// through unchanged and others are replaced by the ASCII encoder's question mark; for
        /// example, café comes back as caf?. A null argument throws from GetBytes.
        /// </summary>
        public string ConvertToUsAscii(string unicode)
        {

            Encoding utf8 = Encoding.UTF8;
            byte[] utfBytes = utf8.GetBytes(unicode);
            byte[] asciiBytes = Encoding.Convert(Encoding.UTF8, Encoding.ASCII, utfBytes);
            Encoding ascii = Encoding.ASCII;
            return ascii.GetString(asciiBytes);
        }
    }
}
