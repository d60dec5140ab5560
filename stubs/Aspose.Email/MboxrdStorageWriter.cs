// Stand-in for Aspose.Email's MboxrdStorageWriter (paid library, not served): writes real mboxrd.
// Each message is its MIME text (MimeKit) with LF line ends after a "From <sender> <asctime>" line; a
// body line matching ^>*From  gets one more '>' (the mboxrd rule), and a blank line ends it. Writing
// appends to the file, so several folders may share one .mbox.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        readonly Stream stream;

        // The file is always this writer's own, so leaveOpen changes nothing here.
        public MboxrdStorageWriter(string filePath, bool leaveOpen)
        {
            stream = new FileStream(filePath, FileMode.Append, FileAccess.Write);
        }

        public void WriteMessage(MailMessage message)
        {
            var mime = message.ToMime();
            var opts = FormatOptions.Default.Clone();
            opts.NewLineFormat = NewLineFormat.Unix;
            var ms = new MemoryStream();
            mime.WriteTo(opts, ms);
            string sender = message.From != null && !string.IsNullOrEmpty(message.From.Address) ? message.From.Address.Replace(" ", "") : "MAILER-DAEMON";
            DateTime d = (message.Date == default(DateTime) ? DateTime.Now : message.Date).ToUniversalTime();
            string asctime = d.ToString("ddd MMM ", CultureInfo.InvariantCulture) + d.Day.ToString().PadLeft(2) + d.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture);
            var outp = new MemoryStream();
            void Put(byte[] b) => outp.Write(b, 0, b.Length);
            Put(Encoding.ASCII.GetBytes("From " + sender + " " + asctime + "\n"));
            // The MIME text is 7/8-bit bytes; Latin-1 maps each byte to one char and back unchanged.
            var latin1 = Encoding.GetEncoding(28591);
            string text = latin1.GetString(ms.ToArray());
            if (text.EndsWith("\n")) text = text.Substring(0, text.Length - 1);
            foreach (var line in text.Split('\n'))
                Put(latin1.GetBytes((Regex.IsMatch(line, "^>*From ") ? ">" + line : line) + "\n"));
            Put(new byte[] { (byte)'\n' });
            stream.Write(outp.ToArray(), 0, (int)outp.Length);
            stream.Flush();
        }

        public void Dispose() => stream.Dispose();
    }
}
