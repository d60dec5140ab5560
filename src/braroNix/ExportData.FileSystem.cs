/*
 * Removes a folder from disk while tolerating individual failures, and pulls the final segment out
 * of a path string. The two helpers share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;
using System.IO;

using Domino;

namespace braroNix
{
    public partial class ExportData : Form
    {
        /// <summary>
        /// Returns false only when the folder does not exist or an unexpected error escapes. A true
        /// result does not mean everything was removed, because each file, subfolder and final
        /// delete failure is swallowed.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                    return false;

                try
                {
                    foreach (string file in Directory.GetFiles(folderPath))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch
                        {
                            // ignore
                        }
                    }
                }
                catch
                {
                    // ignore
                }

                // Subfolders are emptied first because the non-recursive delete below fails on a
                // non-empty folder. With recursive false and subfolders present, the folder is
                // left in place.
                if (recursive)
                {
                    try
                    {
                        foreach (string subFolder in Directory.GetDirectories(folderPath))
                        {
                            try
                            {
                                EraseDirectory(subFolder, recursive);
                            }
                            catch
                            {
                                // ignore
                            }
                        }
                    }
                    catch
                    {
                        // ignore
                    }
                }

                try
                {
                    // If this fails, for example because a locked file remains, the method still
                    // returns true.
                    Directory.Delete(folderPath);
                }
                catch
                {
                    // ignore
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        public string GetLastPathSegment(string path)
        {
            // Splits on the two separator strings and drops empty pieces, so a trailing separator
            // is ignored. A path that is empty or made only of separators yields null.
            string segment = path.Split(new[] { zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(400), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(406) }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();

            return segment;
        }
    }
}
