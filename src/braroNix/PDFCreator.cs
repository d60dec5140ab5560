/*
 * Converts an email, either an Aspose MailMessage or a MapiMessage, into a PDF file. Each
 * CreatePDFFromHTMLFile overload builds an HTML header block from the sender, sent date, recipient
 * lists (via GetRecipients), subject and attachment names. It saves the attachments into tempPath,
 * saves the message itself as HTML there under a GUID-derived name, and puts the header in front
 * of that file with prepend. It then runs wkhtmltopdf.exe from the program's folder to write the
 * PDF and deletes the HTML. tempPath is shared state: if it is null or empty when a conversion
 * starts, it is set to the system temp folder and keeps that value for later calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Aspose.Email.Mapi;

namespace braroNix
{
    public class PDFCreator
    {
        /// <summary>
        /// Folder for the intermediate HTML file and the saved attachments; attachments are left
        /// there after conversion.
        /// </summary>
        public string tempPath { set; get; }
        public string GetUniqueFileName()
        {
            // from GUID to u32

            byte[] bytes = Guid.NewGuid().ToByteArray();
            // Folds the four 32-bit words of a new GUID together with XOR into one uint. "X"
            // formats it as uppercase hex without leading zeros, so the name has one to eight
            // characters, e.g. 1A2B3C4D.
            uint u32 = BitConverter.ToUInt32(bytes, 0) ^ BitConverter.ToUInt32(bytes, 4) ^ BitConverter.ToUInt32(bytes, 8) ^ BitConverter.ToUInt32(bytes, 12);
            return u32.ToString("X");
        }
        /// <summary>
        /// Keeps only recipients of the given type. Each entry is written as name plus address,
        /// name alone or address alone, followed by a comma. The angle brackets are written as HTML
        /// entities so that the address shows as text and is not read as a tag.
        /// </summary>
        public string GetRecipients(MapiMessage message, MapiRecipientType type)
        {
            string recipients = "";
            try
            {
                foreach (MapiRecipient r in message.Recipients)
                {
                    if (r.RecipientType == type)
                    {
                        if (!string.IsNullOrEmpty(r.DisplayName) && !string.IsNullOrEmpty(r.EmailAddress))
                            recipients += r.DisplayName + "&#60;" + r.EmailAddress + "&#62;";
                        else if (!string.IsNullOrEmpty(r.DisplayName))
                            recipients += r.DisplayName;
                        else if (!string.IsNullOrEmpty(r.EmailAddress))
                            recipients += r.EmailAddress;
                        recipients += ",";
                    }
                }
                // Drops the trailing comma, e.g. "Ann&#60;a@x&#62;,Bob," becomes
                // "Ann&#60;a@x&#62;,Bob". A lone "," from a single recipient with neither name nor
                // address is too short to trim and stays. No match gives "". If an exception is
                // caught, the text built so far is returned.
                if(recipients.Length > 1)
                    recipients = recipients.Substring(0, recipients.Length - 1);
            }
            catch { }
            return recipients;
        }

        /// <summary>
        /// Same format as the MAPI overload, but every address in the collection is included
        /// because there is no type filter.
        /// </summary>
        public string GetRecipients(Aspose.Email.MailAddressCollection address)
        {
            string recipients = "";
            try
            {
                foreach (Aspose.Email.MailAddress r in address)
                {
                    if (!string.IsNullOrEmpty(r.DisplayName) && !string.IsNullOrEmpty(r.Address))
                        recipients += r.DisplayName + "&#60;" + r.Address + "&#62;";
                    else if (!string.IsNullOrEmpty(r.DisplayName))
                        recipients += r.DisplayName;
                    else if (!string.IsNullOrEmpty(r.Address))
                        recipients += r.Address;
                    recipients += ",";
                }
                if (recipients.Length > 1)
                    recipients = recipients.Substring(0, recipients.Length - 1);
            }
            catch { }
            return recipients;
        }

        public void CreatePDFFromHTMLFile(Aspose.Email.MailMessage message, string FileName)
        {
            try
            {
                if (string.IsNullOrEmpty(tempPath))
                    tempPath = Path.GetTempPath();
                // The HTML file is named with GetUniqueFileName, so successive conversions in the
                // same tempPath normally write to different files.
                string file = Path.Combine(tempPath, GetUniqueFileName() + ".html");
                string text = "<p> Created with NSFTOPST </p>";
                try
                {
                    // A missing From address leaves only the display name before the line break.
                    text += "<p>From: " + message.From.DisplayName;
                    if (!string.IsNullOrEmpty(message.From.Address))
                        text += "&#60;" + message.From.Address + "&#62;" + System.Environment.NewLine;
                    else
                        text += "" + System.Environment.NewLine;
                    text += "<p>Sent: " + message.Date.ToString() + "" + System.Environment.NewLine;
                    text += "<p>To: " + GetRecipients(message.To) + "" + System.Environment.NewLine;
                    // GetRecipients runs once for the test and again for the text; the CC and BCC
                    // lines appear only when the list is non-empty, while To is always written.
                    if (!string.IsNullOrEmpty(GetRecipients(message.CC)))
                        text += "<p>CC: " + GetRecipients(message.CC) + "" + System.Environment.NewLine;
                    if (!string.IsNullOrEmpty(GetRecipients(message.Bcc)))
                        text += "<p>BCC: " + GetRecipients(message.Bcc) + "" + System.Environment.NewLine;
                    text += "<p>Subject: " + message.Subject + "" + System.Environment.NewLine;
                    try
                    {
                        if (message.Attachments != null && message.Attachments.Count > 0)
                        {
                            text += "<p>Attachments: ";
                            foreach (Aspose.Email.Attachment attachment in message.Attachments)
                            {
                                // Every attachment name is listed with a trailing comma, whether
                                // or not the file is saved.
                                text += attachment.Name + ",";
                                string attfile = Path.Combine(tempPath, attachment.Name);
                                // A name such as "..\x.txt" or a rooted path resolves outside
                                // tempPath, so that attachment is listed but not written.
                                if (IsInsideFolder(tempPath, attfile))
                                    attachment.Save(attfile);
                            }
                            text += "" + System.Environment.NewLine;
                        }
                    }
                    catch { }
                }
                catch { }

                // The line break separates the header block from the message body that follows in
                // the saved HTML.
                text += "<br/>" + System.Environment.NewLine;

                try
                {
                    // Conversion goes on only if the save produced a file. A save failure is
                    // rethrown, so no PDF is attempted. A header-building failure, by contrast,
                    // was swallowed above and just leaves the header shorter.
                    message.Save(file, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.HtmlFormat));
                    if (System.IO.File.Exists(file))
                    {
                        prepend(text, file);
                    }
                }
                catch { throw; }

                // The tool is looked up next to the program's executable. Both paths are quoted so
                // that spaces survive. WaitForExit blocks until the PDF is written, so the HTML is
                // not deleted while the tool is still reading it.
                string util = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "wkhtmltopdf.exe");
                using (Process p = Process.Start(new ProcessStartInfo()
                {
                    FileName = util,
                    Arguments = "\"" + file + "\" \"" + FileName + "\"",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }))

                    p.WaitForExit();
                File.Delete(file);

            }
            catch (Exception)
            {
                // The caller learns of the failure: no PDF was made.
                throw;
            }
        }

        /// <summary>
        /// Resolves both paths with GetFullPath so that ".." segments are applied before comparing.
        /// The base gets a trailing separator, so C:\Temp2\a does not pass for folder C:\Temp. The
        /// length test rejects the folder itself. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            string basePath = Path.GetFullPath(folder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
        }

        /// <summary>
        /// Returns a new array holding all of first, then all of second; neither input is changed.
        /// </summary>
        public static byte[] Combine(byte[] first, byte[] second)
        {
            byte[] ret = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, ret, 0, first.Length);
            Buffer.BlockCopy(second, 0, ret, first.Length, second.Length);
            return ret;
        }
        /// <summary>
        /// Writes the UTF-8 bytes of the header before the file's existing bytes. An empty file is
        /// left untouched, and any read or write error is swallowed, so the file keeps its original
        /// content.
        /// </summary>
        public void prepend(string text, string file)
        {
            try
            {
                byte[] c = System.Text.Encoding.UTF8.GetBytes(text);

                byte[] org = System.IO.File.ReadAllBytes(file);
                if (org.Count() > 0)
                    File.WriteAllBytes(file, Combine(c, org));
            }
            catch { }
        }
        /// <summary>
        /// Follows the same steps as the MailMessage overload. It takes the sender from SenderName
        /// and SenderEmailAddress and the date from DeliveryTime. Recipients come from MAPI_TO,
        /// MAPI_CC and MAPI_BCC, and attachment names from FileName.
        /// </summary>
        public void CreatePDFFromHTMLFile(Aspose.Email.Mapi.MapiMessage message, string FileName)
        {
            try
            {
                if (string.IsNullOrEmpty(tempPath))
                    tempPath = Path.GetTempPath();
                string file = Path.Combine(tempPath, GetUniqueFileName() + ".html");
                string text = "<p> Created with NSFTOPST </p>";
                try
                {
                    text += "<p>From: " + message.SenderName;
                    if (!string.IsNullOrEmpty(message.SenderEmailAddress))
                        text += "&#60;" + message.SenderEmailAddress + "&#62;" + System.Environment.NewLine;
                    else
                        text += "" + System.Environment.NewLine;
                    text += "<p>Sent: " + message.DeliveryTime.ToString() + "" + System.Environment.NewLine;
                    text += "<p>To: " + GetRecipients(message, MapiRecipientType.MAPI_TO) + "" + System.Environment.NewLine;
                    if (!string.IsNullOrEmpty(GetRecipients(message, MapiRecipientType.MAPI_CC)))
                        text += "<p>CC: " + GetRecipients(message, MapiRecipientType.MAPI_CC) + "" + System.Environment.NewLine;
                    if (!string.IsNullOrEmpty(GetRecipients(message, MapiRecipientType.MAPI_BCC)))
                        text += "<p>BCC: " + GetRecipients(message, MapiRecipientType.MAPI_BCC) + "" + System.Environment.NewLine;
                    text += "<p>Subject: " + message.Subject + "" + System.Environment.NewLine;
                    try
                    {
                        if (message.Attachments != null && message.Attachments.Count > 0)
                        {
                            text += "<p>Attachments: ";
                            foreach (Aspose.Email.Mapi.MapiAttachment attachment in message.Attachments)
                            {
                                // Attachment FileName is both listed and combined with tempPath.
                                // The IsInsideFolder check below decides whether the file is
                                // saved.
                                text += attachment.FileName + ",";
                                string attfile = Path.Combine(tempPath, attachment.FileName);
                                if (IsInsideFolder(tempPath, attfile))
                                    attachment.Save(attfile);
                            }
                            text += "" + System.Environment.NewLine;
                        }
                    }
                    catch { }
                }
                catch { }

                text += "<br/>" + System.Environment.NewLine;

                try
                {
                    message.Save(file, Aspose.Email.SaveOptions.CreateSaveOptions(Aspose.Email.MailMessageSaveType.HtmlFormat));
                    if (System.IO.File.Exists(file))
                    {
                        prepend(text, file);
                    }
                }
                catch { throw; }

                // Here the tool is looked up in the application domain's base directory rather
                // than beside the executable path.
                string util = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wkhtmltopdf.exe");
                using (Process p = Process.Start(new ProcessStartInfo()
                {
                    FileName = util,
                    // The temp folder's backslash path is mapped for the tool as Mono maps it for the program.
                    Arguments = "\"" + file.Replace('\\', Path.DirectorySeparatorChar) + "\" \"" + FileName + "\"",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    WindowStyle = ProcessWindowStyle.Hidden
                }))

                    p.WaitForExit();
                // Only the intermediate HTML is removed; saved attachments and the PDF remain.
                File.Delete(file);
            }
            catch (Exception)
            {
                // The caller learns of the failure: no PDF was made.
                throw;
            }
        }
    }
}
