// LumiSoft-style MIME content transfer encodings used by the code (Mime.cs encodes through MimeKit).
namespace braroNix
{
    public enum ContentTransferEncoding_enum
    {
        QuotedPrintable,
        Base64
    }
}
