// Stand-in for ObjectListView (BrightIdeasSoftware; not served): a WinForms ListView in Details view
// whose rows are objects; each OLVColumn shows the row object's property or field named by AspectName,
// an ImageGetter gives the row's image (index or key into SmallImageList), CheckedAspectName binds the
// row checkbox to a bool property. Rows are real items (VirtualMode is only stored).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate object ImageGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public string ImageAspectName { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public bool FillsFreeSpace { get; set; }
        public bool Groupable { get; set; } = true;
        public bool HeaderCheckBox { get; set; }
        public bool HeaderCheckBoxUpdatesRowCheckBoxes { get; set; }
        public Color HeaderForeColor { get; set; }
        public string HeaderImageKey { get; set; }
        public string ToolTipText { get; set; }
        public int MaximumWidth { get; set; } = -1;
        public int ButtonMaxWidth { get; set; }

        internal string GetText(object row)
        {
            object value = ObjectListView.GetAspect(row, AspectName);
            return value == null ? "" : value.ToString();
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour
        {
            None,
            InlineMenu,
            Submenu,
            ModelDialog
        }

        private bool building;

        public ObjectListView()
        {
            View = View.Details;
            AllColumns = new List<OLVColumn>();
        }

        public List<OLVColumn> AllColumns { get; private set; }
        public string CheckedAspectName { get; set; }
        public Color AlternateRowBackColor { get; set; }
        public bool CellEditTabChangesRows { get; set; }
        public bool CellEditUseWholeCell { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public int RowHeight { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public Color UnfocusedSelectedBackColor { get; set; }
        public Color UnfocusedSelectedForeColor { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }
        public bool UseExplorerTheme { get; set; }
        public bool UseFiltering { get; set; }
        public new bool VirtualMode { get; set; }

        public IEnumerable Objects
        {
            get
            {
                ArrayList list = new ArrayList();
                foreach (OLVListItem item in Items)
                    list.Add(item.RowObject);
                return list;
            }
        }

        public object SelectedObject
        {
            get { return SelectedItem == null ? null : SelectedItem.RowObject; }
        }

        public OLVListItem SelectedItem
        {
            get { return SelectedItems.Count == 0 ? null : (OLVListItem)SelectedItems[0]; }
            set
            {
                SelectedItems.Clear();
                if (value != null)
                {
                    value.Selected = true;
                    value.Focused = true;
                }
            }
        }

        public int SelectedIndex
        {
            get { return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0]; }
            set { SelectedItem = value >= 0 && value < Items.Count ? (OLVListItem)Items[value] : null; }
        }

        public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
        {
            if (!alwaysCreate && collection is ArrayList arrayList)
                return arrayList;
            ArrayList list = new ArrayList();
            if (collection != null)
                foreach (object x in collection)
                    list.Add(x);
            return list;
        }

        /// <summary>
        /// Only properties and fields are followed here, one dotted part at a time. The library's
        /// aspect names can also call parameterless methods; such a name gives null in this stub.
        /// </summary>
        internal static object GetAspect(object row, string aspectName)
        {
            if (row == null || string.IsNullOrEmpty(aspectName))
                return null;
            object value = row;
            foreach (string part in aspectName.Split('.'))
            {
                if (value == null)
                    return null;
                Type type = value.GetType();
                PropertyInfo property = type.GetProperty(part, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo field = property == null ? type.GetField(part, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) : null;
                if (property == null && field == null)
                    return null;
                value = property != null ? property.GetValue(value, null) : field.GetValue(value);
            }
            return value;
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new object[] { modelObject });
        }

        public void AddObjects(ICollection modelObjects)
        {
            if (modelObjects == null)
                return;
            BeginUpdate();
            foreach (object row in modelObjects)
            {
                OLVListItem item = new OLVListItem(row);
                Fill(item);
                building = true;
                Items.Add(item);
                building = false;
            }
            EndUpdate();
            FillFreeSpace();
        }

        public void ClearObjects()
        {
            Items.Clear();
        }

        public void RefreshObject(object modelObject)
        {
            OLVListItem item = Find(modelObject);
            if (item != null)
                Fill(item);
        }

        public void UncheckObjects(IEnumerable modelObjects)
        {
            foreach (object row in modelObjects)
            {
                OLVListItem item = Find(row);
                if (item != null)
                    item.Checked = false;
            }
        }

        public int GetItemCount()
        {
            return Items.Count;
        }

        private OLVListItem Find(object modelObject)
        {
            for (int i = Items.Count - 1; i >= 0; i--)
                if (Equals(((OLVListItem)Items[i]).RowObject, modelObject))
                    return (OLVListItem)Items[i];
            return null;
        }

        private void Fill(OLVListItem item)
        {
            building = true;
            item.SubItems.Clear();
            object image = null;
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = column == null ? "" : column.GetText(item.RowObject);
                if (i == 0)
                    item.Text = text;
                else
                    item.SubItems.Add(text);
                if (image == null && column != null && column.ImageGetter != null)
                    image = column.ImageGetter(item.RowObject);
            }
            if (image is int index)
                item.ImageIndex = index;
            else if (image is string key)
                item.ImageKey = key;
            if (GetAspect(item.RowObject, CheckedAspectName) is bool check)
                item.Checked = check;
            building = false;
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            OLVListItem item = e.Item as OLVListItem;
            if (!building && item != null && item.RowObject != null && !string.IsNullOrEmpty(CheckedAspectName))
            {
                PropertyInfo property = item.RowObject.GetType().GetProperty(CheckedAspectName);
                if (property != null && property.CanWrite && property.PropertyType == typeof(bool))
                    property.SetValue(item.RowObject, item.Checked, null);
            }
            base.OnItemChecked(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FillFreeSpace();
        }

        /// <summary>
        /// Only the first FillsFreeSpace column takes the spare width. The library shares that
        /// width among all such columns by their FreeSpaceProportion.
        /// </summary>
        private void FillFreeSpace()
        {
            int used = 0;
            OLVColumn filler = null;
            foreach (ColumnHeader column in Columns)
            {
                if (filler == null && column is OLVColumn olvColumn && olvColumn.FillsFreeSpace)
                    filler = olvColumn;
                else
                    used += column.Width;
            }
            if (filler != null && ClientSize.Width - used > 30)
                filler.Width = ClientSize.Width - used;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// In the library this is a virtual list. Here it is the plain stub list with real items.
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
    }
}
