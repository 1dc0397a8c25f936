/*
 * Stands in for the plain controls of Nevron UI for Windows Forms, a commercial library that no
 * registry serves. Each one is the Windows Forms control it looks like, with the few Nevron members
 * the program sets. List and combo boxes hold NListBoxItem items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public enum TabAlign
    {
        Bottom = TabAlignment.Bottom
    }

    public class NForm : Form
    {
        /// <summary>
        /// A key that is the shortcut of an enabled menu item on one of the form's bars clicks
        /// it, wherever the focus is on the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (Control control in Controls)
            {
                ToolStrip bar = control as ToolStrip;
                if (bar != null && PerformShortcut(bar.Items, keyData))
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static bool PerformShortcut(ToolStripItemCollection items, Keys keys)
        {
            foreach (ToolStripItem item in items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                if (PerformShortcut(menuItem.DropDownItems, keys))
                {
                    return true;
                }
                if (menuItem.ShortcutKeys == keys && menuItem.Enabled && menuItem.Available)
                {
                    menuItem.PerformClick();
                    return true;
                }
            }
            return false;
        }
    }

    public class NButton : Button
    {
    }

    public class NTextBox : TextBox
    {
    }

    public class NUIPanel : Panel
    {
    }

    public class NListView : ListView
    {
        public Color AlternateRowColorBackColor { get; set; }
    }

    public class NGroupBoxEx : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// The header shows the box's own Text.
        /// </summary>
        public NGroupBoxEx HeaderItem
        {
            get { return this; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class NTabControl : TabControl
    {
        public new Padding Padding { get; set; }
        public bool Selectable { get; set; }

        public new NTabPage SelectedTab
        {
            get { return (NTabPage)base.SelectedTab; }
            set { base.SelectedTab = value; }
        }

        public TabAlign TabAlign
        {
            get { return (TabAlign)Alignment; }
            set { Alignment = (TabAlignment)value; }
        }

        public event EventHandler SelectedTabChanged
        {
            add { SelectedIndexChanged += value; }
            remove { SelectedIndexChanged -= value; }
        }
    }

    public class NTabPage : TabPage
    {
    }

    public class NListBoxItem
    {
        public NListBoxItem(string text)
        {
            Text = text;
        }

        public NListBoxItem(string text, int imageIndex, bool check, int tag, Size size)
            : this(text)
        {
        }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// The items of a list or combo box, kept in the box's own list. An item that is not an
    /// NListBoxItem goes in as one with the item's text.
    /// </summary>
    public class NListBoxItemCollection
    {
        private readonly IList list;

        internal NListBoxItemCollection(IList list)
        {
            this.list = list;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public NListBoxItem this[int index]
        {
            get { return (NListBoxItem)list[index]; }
            set { list[index] = value; }
        }

        public int Add(object item)
        {
            return list.Add(ToItem(item));
        }

        public void AddRange(object[] items)
        {
            foreach (object item in items)
            {
                Add(item);
            }
        }

        public void Insert(int index, object item)
        {
            list.Insert(index, ToItem(item));
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public void Clear()
        {
            list.Clear();
        }

        private static NListBoxItem ToItem(object item)
        {
            return (item as NListBoxItem) ?? new NListBoxItem(item.ToString());
        }
    }

    public class NListBox : ListBox
    {
        public NListBox()
        {
            Items = new NListBoxItemCollection(base.Items);
        }

        public new NListBoxItemCollection Items { get; private set; }
        public bool ColumnOnLeft { get; set; }
    }

    public class NComboBox : ComboBox
    {
        public NComboBox()
        {
            Items = new NListBoxItemCollection(base.Items);
            ListProperties = new NListProperties(this);
        }

        public new NListBoxItemCollection Items { get; private set; }
        public NListProperties ListProperties { get; private set; }
        public bool InteractiveBorder { get; set; }

        /// <summary>
        /// Whether text can be typed in, or only an item chosen.
        /// </summary>
        public bool Editable
        {
            get { return DropDownStyle != ComboBoxStyle.DropDownList; }
            set { DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }
    }

    public class NListProperties
    {
        private readonly ComboBox comboBox;

        internal NListProperties(ComboBox comboBox)
        {
            this.comboBox = comboBox;
        }

        public bool ColumnOnLeft { get; set; }

        public bool Sorted
        {
            get { return comboBox.Sorted; }
            set { comboBox.Sorted = value; }
        }
    }
}
