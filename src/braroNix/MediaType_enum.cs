// LumiSoft-style MIME media types used by the code (Mime.cs writes each as "type/sub-type").
namespace braroNix
{
    public enum MediaType_enum
    {
        Text_plain,
        Text_html,
        Application_octet_stream,
        Multipart_mixed
    }
}
