using System.Windows.Forms;

#nullable disable
namespace braroNix
{
  /// <summary>
  /// Record for one folder-tree entry, linked to its TreeNode.
  /// </summary>
  public class FolderList
  {
    public string foldername;
    public string folderpath;
    public int record;
    public string type;
    public TreeNode currentNode;
  }
}
