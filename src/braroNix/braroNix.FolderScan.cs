/*
 * Walks a folder tree to build a TreeView of its subdirectories and of the files that carry a
 * database marker. Each node it creates is also recorded as a clsFolderList entry in the shared
 * folderList. ScanFolderForDatabases registers the root and then calls PopulateFolderTreeView,
 * which recurses depth-first and uses IsLotusNotesDB to test every file in each subdirectory.
 * Every tree change goes through tvwTree.Invoke when the caller is off the UI thread, so the scan
 * can run on a worker thread. isSystemDirToSkip is a separate path filter built on
 * case-insensitive substring matches.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Exchange.WebServices.Data;

namespace braroNix
{
    public partial class braroNix : Form
    {
        private void ScanFolderForDatabases(string folderPath, TreeNode tn)
        {
            clsFolderList folder;
            // A failed scan shows its error and leaves whatever nodes were already added.
            try
            {
                // The root node is registered before its children, so it comes first in
                // folderList.
                folder = new clsFolderList();
                // The root entry gets a TreeNode but no type, unlike the "Directory" and
                // "NotesMail" entries added during the walk.
                folder.TreeNode = tn;
                folderList.Add(folder);
                PopulateFolderTreeView(folderPath, tn);
                // A worker thread expands the whole tree through Invoke. On the UI thread only tn
                // is expanded and selected, and a null tn skips this step.
                if (tvwTree.InvokeRequired == true)
                {
                    tvwTree.Invoke(new MethodInvoker(delegate { tvwTree.ExpandAll(); }));
                }
                else
                {
                    if (tn != null)
                    {
                        tn.Expand();
                        tvwTree.SelectedNode = tn;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds one child node per subdirectory of directoryValue, then that subdirectory's
        /// database files, then recurses into it. folderList therefore grows in depth-first order.
        /// Files lying directly in directoryValue are not tested, so the root's own files never
        /// appear.
        /// </summary>
        public void PopulateFolderTreeView(string directoryValue, TreeNode parentNode)
        {
            clsFolderList folder;
            string[] dirs;
            string dirName;
            TreeNode databaseNode;
            try
            {
                // An UnauthorizedAccessException here is caught by the outer handler and becomes
                // an "Access denied" node under parentNode. Other exceptions reach the caller, and
                // for recursive calls that is the message box after the recursive call.
                dirs = Directory.GetDirectories(directoryValue);
                if (dirs.Length != 0)
                {
                    foreach (string dir in dirs)
                    {
                        try
                        {
                            // Keeps the text after the last backslash. For example, "C:\Data\Mail"
                            // has its last backslash at index 7, so Substring(8, 12 - 7 - 1) gives
                            // "Mail".
                            dirName = dir.Substring(dir.LastIndexOf('\\') + 1, dir.Length - dir.LastIndexOf('\\') - 1);
                            TreeNode tn = new TreeNode(dirName);
                            tn.ImageIndex = 0;
                            tn.StateImageIndex = 0;
                            tn.SelectedImageIndex = 0;
                            folder = new clsFolderList();
                            folder.TreeNode = tn;
                            folder.type = "Directory";
                            // The directory is recorded before any of its database or subfolder
                            // entries, which keeps each parent ahead of its children in
                            // folderList.
                            folderList.Add(folder);
                            if (tvwTree.InvokeRequired == true)
                            {
                                tvwTree.Invoke(new MethodInvoker(delegate { parentNode.Nodes.Add(tn); }));
                            }
                            else
                            {
                                parentNode.Nodes.Add(tn);
                            }
                            // GetFiles can throw UnauthorizedAccessException after tn has already
                            // been added. The inner handler then adds an "Access denied" node
                            // beside tn under parentNode.
                            DirectoryInfo dirInfo = new DirectoryInfo(dir);
                            foreach (FileInfo fInfo in dirInfo.GetFiles())
                            {
                                if (IsLotusNotesDB(fInfo.FullName) == true)
                                {
                                    // Off the UI thread the tree node is added through Invoke;
                                    // either way a clsFolderList entry is recorded for it.
                                    if (tvwTree.InvokeRequired == true)
                                    {
                                        // Invoke returns object, so the node created on the UI
                                        // thread is cast back to TreeNode. The name becomes both
                                        // key and text, with image index 14 for normal and
                                        // selected state.
                                        databaseNode = (TreeNode)tvwTree.Invoke(new Func<TreeNode>(delegate { return tn.Nodes.Add(fInfo.Name, fInfo.Name, 14, 14); }));
                                    }
                                    else
                                    {
                                        databaseNode = tn.Nodes.Add(fInfo.Name, fInfo.Name, 14, 14);
                                    }
                                    folder = new clsFolderList();
                                    folder.TreeNode = databaseNode;
                                    folder.type = "NotesMail";
                                    folderList.Add(folder);
                                }
                            }
                            try
                            {
                                // The nested handler catches failures other than access denial
                                // from the whole subtree. It shows them and lets the loop continue
                                // with the next sibling directory.
                                PopulateFolderTreeView(dir, tn);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }
                        catch (UnauthorizedAccessException)
                        {
                            if (tvwTree.InvokeRequired == true)
                            {
                                tvwTree.Invoke(new MethodInvoker(delegate { parentNode.Nodes.Add("Access denied"); }));
                            }
                            else
                            {
                                parentNode.Nodes.Add("Access denied");
                            }
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                if (tvwTree.InvokeRequired == true)
                {
                    tvwTree.Invoke(new MethodInvoker(delegate { parentNode.Nodes.Add("Access denied"); }));
                }
                else
                {
                    parentNode.Nodes.Add("Access denied");
                }
            }
        }

        /// <summary>
        /// Reads the file as text line by line and returns true at the first line whose first four
        /// characters equal the marker. Large files with no match are read to the end.
        /// </summary>
        private bool IsLotusNotesDB(string filePath)
        {
            try
            {
                using (System.IO.StreamReader sr = System.IO.File.OpenText(filePath))
                {
                    if (sr != null)
                    {
                        while (sr.EndOfStream == false)
                        {
                            String text = sr.ReadLine();
                            // The length must be greater than 4, so a line made of exactly the
                            // four marker characters does not count. "\x001A" is one character, so
                            // the literal is four characters long.
                            if (text.Length > 4 && text.Substring(0, 4) == "NSF\x001A")
                            {
                                sr.Close();
                                return (true);
                            }
                        }
                        return (false);
                    }
                    return(false);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a locked or unreadable file, is reported as not a database
                // rather than being passed up.
                return (false);
            }
        }

        /// <summary>
        /// Returns true when the lowercased full path contains any listed fragment anywhere,
        /// including in parent folders. For example, "C:\Users\me\Mail" matches "users".
        /// </summary>
        private bool isSystemDirToSkip(string path)
        {
            bool retVal = false;
            if (path.ToLower().Contains("library"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("windows"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("newsgroups_caches"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("novell"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("application support"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("users"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("runtime"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("ssl"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("mozilla"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("spanish"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("msoffice"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("application_data"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("webcache"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("minidump"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("skype"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("macromedia"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("destinations"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("thunderbird"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("outlook"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("python34"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("appdata"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("temp"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("bin"))
            {
                // Short fragments match inside longer names: "C:\Archive\Templates" is caught by
                // "temp", and "cabinet" by "bin".
                retVal = true;
            }
            else if (path.ToLower().Contains("sys"))
            {
                // The "sys" test comes before "system", so any path containing "system" already
                // returns here.
                retVal = true;
            }
            else if (path.ToLower().Contains("perflogs"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("recycle"))
            {
                // "recycle" is tested ahead of "$recycle.bin", so that later branch is reached
                // only by paths without "recycle".
                retVal = true;
            }
            else if (path.ToLower().Contains("nubden"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("system"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("$recycle.bin"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("config.msi"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("_webresources"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("x64"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("msocache"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("wifi"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("games"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("documents and settings"))
            {
                retVal = true;
            }
            else if (path.ToLower().Contains("predownloaded"))
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
            // The first matching branch decides the result. A path that matches none of the
            // fragments returns false.
            return (retVal);
        }
    }
}
