// Stand-in for the obfuscator's runtime (missing here): the hidden-string table answers "#" + id
// under every name the code calls it by; the start-up call does nothing.
namespace zxcrquaSc4ppjABKML
{
    public static class PaZJQPQJxksx7kUIJP
    {
        public static string cZVcviqrSQ(int id)
        {
            return "#" + id;
        }
    }
}

namespace BrXMLStrings
{
    public static class PaZJQPQJxksx7kUIJP
    {
        public static string cZVcviqrSQ(int id) { return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(id); }
    }
}

namespace EncodingCode
{
    public static class ExportwTpSt
    {
        public static string itidSMUDqF(int id) { return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(id); }
    }
}

namespace U0OWgB12C7HMsAjygF
{
    public static class nZbKPWiYFxaBWeJP7g
    {
        public static void dDWjo9yzRQIxm()
        {
        }
    }
}

public static class Lng
{
    public static string Get(int id) { return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(id); }
}

public static class Utility
{
    public static string getSubString(int id) { return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(id); }
}

public static class ResourceStrings
{
    public static string cZVcviqrSQ(int id) { return zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(id); }
}
