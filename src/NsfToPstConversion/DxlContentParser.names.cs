// The DXL note parser's inner names the parts use for each other's bodies.
using System.Collections.Generic;
using System.Text;
using braroNix;

namespace NsfToPstConversion
{
    partial class DxlContentParser
    {
        private NodeDataValue getDXLParameters(string key, string value, string valueType)
        {
            return UL6K1O5Fbx(key, value, valueType);
        }

        private string DecodeItemText(string encoded)
        {
            return swrKedbtAs(encoded);
        }

        private byte[] DecodeFileData(string encoded)
        {
            return gTxKmQ6sRu(encoded);
        }

        private string GetRichTextValues(System.Xml.XmlNode node)
        {
            return tRVKoF3UgM(node);
        }

        private string ReplaceText(StringBuilder builder, string oldValue, string newValue)
        {
            return WmKKyWjkO9(builder, oldValue, newValue);
        }

        private string WmKKyWjkO9(StringBuilder builder, string oldValue, string newValue)
        {
            return new NsfToPstConversion.EntryIdConverter().ReplaceText(builder, oldValue, newValue);
        }

        private string CleanMessageText(string text)
        {
            return ReplaceHtmlEntities(text);
        }

        private string sc8K0wWDgH(string text)
        {
            return ReplaceHtmlEntities(text);
        }

        private string V5aKGyySRn(string text, string keepToken)
        {
            wdZKkRs2WD(ref text, e6xKYQtXeI, "", keepToken);
            return text;
        }

        private string WMxKvrljEL(string text)
        {
            return getFormattedDateTime(text);
        }
    }
}
