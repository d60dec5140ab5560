// Stand-in for SevenZipSharp's SevenZipExtractor (not served): src only names the type (a property of
// ExportData), so it is an empty class.
namespace SevenZip
{
    public class SevenZipExtractor
    {
    }
}
