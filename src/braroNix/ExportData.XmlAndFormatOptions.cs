/*
 * Writes one MAPI message to an XML file and saves each of its attachments as a separate file. It
 * also holds the form handlers that record the chosen export format. WriteMessageXml saves each
 * attachment through ByteArrayToFile and fills a type attribute through LookupTypeByExtension,
 * which reads the extensionTypes collection. It stores each attachment's path relative to
 * toReplace. Every element and attribute name, and most fixed values, come from
 * BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ called with a numeric argument. The format handlers
 * share the exportFormatKey field and grpPSTSplit's Enabled state, so whichever handler ran last
 * decides both.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

using System.Windows.Forms;
using Aspose.Email.Mapi;
using MRG.Controls.UI;
using SevenZip;
using System.Resources;
using System.Runtime;
using System.Management;
using Aspose.Email;
using System.Security.Cryptography;
using System.IO.Pipes;
using System.Linq;

namespace braroNix
{
    public partial class ExportData : Form
    {
        /// <summary>
        /// Clears the folder's attributes, deletes the files at this level, recurses into each
        /// subfolder and then deletes the folder itself. Attributes are reset only on folders,
        /// never on files, so a read-only file makes file.Delete throw. Nothing is caught here, so
        /// the first failed delete stops the walk and reaches the caller.
        /// </summary>
        public static void RecursiveDelete(System.IO.DirectoryInfo baseDir)
        {
            baseDir.Attributes = System.IO.FileAttributes.Normal;
            foreach (System.IO.FileInfo file in baseDir.GetFiles())
            {
                file.Delete();
            }
            foreach (System.IO.DirectoryInfo dir in baseDir.GetDirectories())
            {
                RecursiveDelete(dir);
            }
            // The folder is removed last because a folder must be empty for a non-recursive delete
            // to succeed. Passing true also removes any entry that appeared after the loops ran.
            baseDir.Delete(true);
        }
        /// <summary>
        /// Writes the whole message as nested elements into _FileName, creating or overwriting that
        /// file. A null message writes nothing and creates no file. _AttachmentFolder receives the
        /// attachment files, and toReplace is the prefix removed from their full paths to give the
        /// path stored in the XML.
        /// </summary>
        private void WriteMessageXml(string _FileName, MapiMessage _message, string _AttachmentFolder, string toReplace)
        {
            if (_message != null)
            {
                XmlWriterSettings _xmlSettings = new XmlWriterSettings();
                _xmlSettings.Indent = true;
                _xmlSettings.OmitXmlDeclaration = true;
                _xmlSettings.NewLineOnAttributes = true;
                // Every element opened after this point is closed in order before Close at the end
                // of the method. The start and end calls must stay balanced whenever an element is
                // added or removed.
                XmlTextWriter _xmlWriter = new XmlTextWriter(_FileName, null);
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85922));
                // This overload takes a prefix, local name, namespace and value, and no namespace
                // is given here. The same attribute is written on nearly every element that
                // follows.
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85982), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
                // This element stays open until the second-last WriteEndElement, so every later
                // element, the attachment list included, is its child.
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86010));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86024));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // DeliveryTime is formatted with the pattern from cZVcviqrSQ(32172), the same
                // pattern used for every date this method writes.
                _xmlWriter.WriteString(_message.DeliveryTime.ToString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32172)));
                _xmlWriter.WriteEndElement();
                // The attachment list element is written only when there is at least one
                // attachment. A message with none gets no empty wrapper element.
                if (_message.Attachments.Count > 0)
                {
                    _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86088));
                    _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                    // Attachments are handled in collection order. Each one yields one element and
                    // one new file in _AttachmentFolder.
                    foreach (MapiAttachment attachment in _message.Attachments)
                    {
                        // Each saved attachment file is named from the current time and a new GUID,
                        // so attachments saved within one clock tick do not share a file. The
                        // attachment's own name is kept in an attribute below.
                        string timeStamp = DateTime.Now.ToString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86148)) + Guid.NewGuid().ToString("N");
                        // The generated name is appended to _AttachmentFolder, with the string
                        // from cZVcviqrSQ(400) placed between them.
                        string attachmentFile = _AttachmentFolder + BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(400) + timeStamp;
                        // The return value is not checked, and the size read next uses
                        // attachmentFile unchanged. That read relies on the write succeeding under
                        // this exact name, which holds when the name contains no cZVcviqrSQ(85188)
                        // string for ByteArrayToFile to strip.
                        ByteArrayToFile(attachmentFile, attachment.BinaryData);
                        // The size comes from the written file, not from the byte array. A null
                        // BinaryData gives an empty file and a size of 0.
                        long attachmentSize = new FileInfo(attachmentFile).Length;
                        // Replace removes every occurrence of toReplace, not only a leading one.
                        // For example, a full path "R" + "A/f" with toReplace "R" gives "A/f".
                        string relativePath = attachmentFile.Replace(toReplace, "");
                        // This substitution runs after the prefix is removed, so it cannot stop
                        // toReplace from matching the full path.
                        relativePath = relativePath.Replace(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86180), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86196));
                        _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86210));
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86248), attachment.Extension);
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86310), attachmentSize.ToString());
                        // attachment.Extension, already written above, is the lookup key. An
                        // extension missing from extensionTypes gives an empty attribute rather
                        // than an error.
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86370), LookupTypeByExtension(attachment.Extension));
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86422), attachment.FileName);
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86460), relativePath);
                        _xmlWriter.WriteEndElement();
                    }
                    _xmlWriter.WriteEndElement();
                }
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86496));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // Body is written as escaped text. If it is null or empty, the element is written
                // with no text content.
                _xmlWriter.WriteString(_message.Body);
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86536));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // The sender uses the same element name and attribute names as each recipient
                // below. Its third attribute is the fixed cZVcviqrSQ(31212) value.
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86594));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86622), _message.SenderEmailAddress);
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86684), _message.SenderName);
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86740), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86796));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // The read flag is tested on its own, whatever other flags are set alongside it.
                if ((_message.Flags & MapiMessageFlags.MSGFLAG_READ) != 0)
                {
                    // The values from cZVcviqrSQ(8312) and cZVcviqrSQ(31212) are the two outcomes
                    // used by every two-branch element in this method, including the body-type
                    // checks below.
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
                }
                else
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                }
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86854));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // BodyHtml gets its own element next to the plain Body element, so both forms of
                // the body are kept when a message has them.
                _xmlWriter.WriteString(_message.BodyHtml);
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86902));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(_message.InternetMessageId);
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86952));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // ClientSubmitTime is written here and again two elements later. DeliveryTime is
                // written in between and also at the top, always with the same pattern, so each
                // pair of elements holds identical text.
                _xmlWriter.WriteString(_message.ClientSubmitTime.ToString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32172)));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86998));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(_message.DeliveryTime.ToString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32172)));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87054));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(_message.ClientSubmitTime.ToString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32172)));
                _xmlWriter.WriteEndElement();
                // A null Subject becomes an empty string, and that one value fills both subject
                // elements below.
                string subject = _message.Subject;
                if (subject == null)
                {
                    subject = "";
                }
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87102));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(subject);
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87148));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(subject);
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87202));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // With no recipients, one placeholder entry with all three attributes empty is
                // written, so the recipient list element always has at least one child.
                if (_message.Recipients.Count > 0)
                {
                    foreach (MapiRecipient recipient in _message.Recipients)
                    {
                        // Each recipient's third attribute is always the cZVcviqrSQ(31212) value,
                        // unlike the placeholder, where that attribute is empty.
                        _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86594));
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86622), recipient.EmailAddress);
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86684), recipient.DisplayName);
                        _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86740), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                        _xmlWriter.WriteEndElement();
                    }
                }
                else
                {
                    _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86594));
                    _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                    _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86622), "");
                    _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86684), "");
                    _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(86740), "");
                    _xmlWriter.WriteEndElement();
                }
                // Closes the recipient list element, which was opened before the branch so that
                // both paths end up inside it.
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87256));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // This element's value is fixed and does not depend on the message.
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87326));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // The body type decides two elements together. Html gives 8312 here and 31212 in
                // the next one; PlainText and Rtf give 31212 here and 8312 next; any other type
                // gives 31212 in both.
                if (_message.BodyType == BodyContentType.Html)
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
                }
                else
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                }
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87370));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                if (_message.BodyType == BodyContentType.PlainText)
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
                }
                else if (_message.BodyType == BodyContentType.Rtf)
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
                }
                else
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                }
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87422));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // This uses the same read test as the earlier read element, so the two always
                // agree.
                if ((_message.Flags & MapiMessageFlags.MSGFLAG_READ) != 0)
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
                }
                else
                {
                    _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                }
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87464));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                // This and the following elements up to the closing calls all carry the fixed
                // cZVcviqrSQ(31212) value, whatever the message holds.
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87526));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87572));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87616));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87674));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87716));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteStartElement(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87760));
                _xmlWriter.WriteAttributeString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85938), BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85948), null, BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85962));
                _xmlWriter.WriteString(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
                _xmlWriter.WriteEndElement();
                // Closes the element opened right after the root, then the root itself.
                _xmlWriter.WriteEndElement();
                _xmlWriter.WriteEndElement();
                // Close flushes and releases the file, so the XML on disk is complete only after
                // this call.
                _xmlWriter.Close();
            }
        }
        /// <summary>
        /// Compares each key's text to extension using exact, case-sensitive string equality. The
        /// loop does not stop at a match, so if several keys match, the last one wins. Returns
        /// empty when nothing matches or when extension is null. If the scan throws, for example on
        /// a null value or a null extensionTypes, the catch keeps whatever typeName held, empty or
        /// an earlier match.
        /// </summary>
        private string LookupTypeByExtension(string extension)
        {
            string typeName = "";
            try
            {
                foreach (DictionaryEntry item in extensionTypes)
                {
                    if (item.Key.ToString() == extension)
                    {
                        typeName = item.Value.ToString();
                    }
                } 
            }
            catch { }
            return typeName;
        }
        /// <summary>
        /// Returns the string's length, or 0 when value is null, because the null access throws and
        /// the catch swallows it.
        /// </summary>
        private int GetTextLength(string value)
        {
            int length = 0;
            try
            {
                length = value.Length;

            }
            catch { }
            return length;
        }

        /// <summary>
        /// Strips the cZVcviqrSQ(85188) string from the name, then creates or overwrites the file
        /// and writes the whole array. A null array still leaves an empty file behind. Returns true
        /// on success. Any exception, such as a bad path or a missing folder, is swallowed and
        /// yields false.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                // Repeating until no occurrence remains covers removals that join pieces into a
                // new match. For example, removing "ab" once from "aabb" leaves "ab", which the
                // next pass removes.
                while (_FileName.Contains(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85188)))
                {
                    _FileName = _FileName.Replace(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85188), "");
                }
                // FileMode.Create truncates any existing file with this name. Distinct generated
                // names are what keep attachments from overwriting one another.
                FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                if (_ByteArray != null)
                {
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);
                }
                _FileStream.Close();
                return true;
            }
            catch { }
            return false;
        }
        /// <summary>
        /// Removes every occurrence of the cZVcviqrSQ(31366) string first and then of the
        /// cZVcviqrSQ(5524) string. The order matters only when the first removal creates a new
        /// match for the second. A null profilePath throws here, since nothing is caught.
        /// </summary>
        private string CleanProfilePath(string profilePath)
        {
            profilePath = profilePath.Replace(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31366), "");
            return profilePath.Replace(BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524), string.Empty);
        }
        /// <summary>
        /// Each format handler stores its format key in exportFormatKey. Only this choice enables
        /// grpPSTSplit; every other format disables it.
        /// </summary>
        private void FormatWithOptions_CheckedChanged(object sender, EventArgs e)
        {
            // None of the format handlers reads the control's Checked state. CheckedChanged is
            // raised on clearing as well as on setting, so an unchecking event also overwrites
            // exportFormatKey and grpPSTSplit.
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(60104);
            grpPSTSplit.Enabled = true;
        }

        private void FormatOption2_CheckedChanged(object sender, EventArgs e)
        {
            // Each of the other format handlers differs only in the cZVcviqrSQ argument that gives
            // its key.
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85732);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption3_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85808);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption4_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85708);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption5_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85764);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption6_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85742);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption7_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85754);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption8_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20158);
            grpPSTSplit.Enabled = false;
        }

        private void FormatOption9_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(85774);
            grpPSTSplit.Enabled = false;
        }

        /// <summary>
        /// The three dependent controls are enabled only while ckh_maximize_file_size is checked, and are
        /// disabled again as soon as it is cleared.
        /// </summary>
        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Every event sets all three controls from the current Checked value, so repeated
            // events cannot leave them out of step with one another.
            if (ckh_maximize_file_size.Checked)
            {
                lblSplitSize.Enabled = true;
                cmbSplitSize.Enabled = true;
                lblPerFile.Enabled = true;
            }
            else
            {
                lblSplitSize.Enabled = false;
                cmbSplitSize.Enabled = false;
                lblPerFile.Enabled = false;
            }
        }

        /// <summary>
        /// This format follows the same rule as the others: it sets its own key and disables
        /// grpPSTSplit.
        /// </summary>
        private void FormatOption10_CheckedChanged(object sender, EventArgs e)
        {
            exportFormatKey = BrXMLStrings.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(87834);
            grpPSTSplit.Enabled = false;
        }
    }
}
