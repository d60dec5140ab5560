namespace braroNix
{
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Adds one icon per file extension to a small and a large ImageList and returns its index.
    /// The icon is the one the system associates with the file; where none can be had, a blank
    /// placeholder takes its place.
    /// </summary>
    public class IconListManager
    {
        private Hashtable _extensionList = new Hashtable();
        private ImageList _smallImageList;
        private ImageList _largeImageList;

        public IconListManager(ImageList smallImageList, ImageList largeImageList)
        {
            _smallImageList = smallImageList;
            _largeImageList = largeImageList;
        }

        public int AddFileIcon(string filePath)
        {
            string extension = Path.GetExtension(filePath).ToLower();
            if (_extensionList.ContainsKey(extension))
            {
                return (int)_extensionList[extension];
            }
            Image image = null;
            try
            {
                using (Icon icon = Icon.ExtractAssociatedIcon(filePath))
                {
                    if (icon != null)
                    {
                        image = icon.ToBitmap();
                    }
                }
            }
            catch
            {
            }
            if (image == null)
            {
                image = new Bitmap(16, 16);
            }
            int pos = _smallImageList.Images.Count;
            _smallImageList.Images.Add(image);
            _largeImageList.Images.Add(image);
            _extensionList.Add(extension, pos);
            return pos;
        }
    }
}
