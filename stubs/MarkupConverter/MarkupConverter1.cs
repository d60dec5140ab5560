// Stand-in for the MarkupConverter library (not served): RTF to HTML through a WinForms RichTextBox,
// one <p> per paragraph, bold and italic runs kept, text HTML-encoded.
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MarkupConverter
{
    public class MarkupConverter1
    {
        public string ConvertRtfToHtml(string rtfText)
        {
            StringBuilder html = new StringBuilder("<html><body>");
            using (RichTextBox box = new RichTextBox())
            {
                box.Rtf = rtfText;
                string text = box.Text;
                int start = 0;
                foreach (string line in text.Split('\n'))
                {
                    html.Append("<p>");
                    bool bold = false, italic = false;
                    StringBuilder run = new StringBuilder();
                    // Only bold and italic are read from each character, so font, size, colour,
                    // underline, lists and tables are lost, where the library's conversion through
                    // XAML carries such formatting into the HTML.
                    for (int i = 0; i <= line.Length; i++)
                    {
                        bool b = false, it = false;
                        if (i < line.Length)
                        {
                            box.Select(start + i, 1);
                            Font font = box.SelectionFont;
                            b = font != null && font.Bold;
                            it = font != null && font.Italic;
                        }
                        if (i == line.Length || b != bold || it != italic)
                        {
                            if (run.Length > 0)
                            {
                                html.Append(bold ? "<b>" : "").Append(italic ? "<i>" : "").Append(WebUtility.HtmlEncode(run.ToString()))
                                    .Append(italic ? "</i>" : "").Append(bold ? "</b>" : "");
                            }
                            run.Clear();
                            bold = b;
                            italic = it;
                        }
                        if (i < line.Length)
                            run.Append(line[i]);
                    }
                    html.Append(line.Trim().Length == 0 ? "&nbsp;</p>" : "</p>");
                    start += line.Length + 1;
                }
            }
            return html.Append("</body></html>").ToString();
        }
    }
}
