/*
 * Stands in for the commands of Nevron UI for Windows Forms, a commercial library that no registry
 * serves. A command keeps its text, tooltip, image, shortcut and state in one place and shows as
 * any number of tool strip items (menu items, toolbar buttons), which follow it when it changes.
 * Clicking an item raises Click; the pointer entering and leaving it raises Select and Deselect.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
    }

    public enum CommandStyle
    {
        TextOnly,
        ImageAndText
    }

    public enum ImageDrawMode
    {
        ActualSize
    }

    public enum ShowArrowStyle
    {
        Never
    }

    public class NCommand
    {
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private bool enabled = true;
        private bool isChecked;
        private bool stale;

        public NCommand()
        {
            Properties = new NCommandProperties(this);
            Commands = new NCommandCollection(delegate
            {
                // A submenu that already has items is built again when it next opens; an empty one,
                // or one to be emptied, at once, so that it opens or not.
                stale = true;
                foreach (ToolStripItem view in views)
                {
                    ToolStripMenuItem item = view as ToolStripMenuItem;
                    if (item != null && (!item.HasDropDownItems || Commands.Count == 0))
                    {
                        ShowCommands();
                        return;
                    }
                }
            });
        }

        public event CommandEventHandler Click;
        public event CommandEventHandler Select;
        public event CommandEventHandler Deselect;

        public NCommandProperties Properties { get; private set; }

        /// <summary>
        /// The children, shown as the submenu of each menu item of this command.
        /// </summary>
        public NCommandCollection Commands { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Update(); }
        }

        /// <summary>
        /// Replaces the items with those of the commands: toolbar buttons, or menu items with their
        /// submenus. A command that begins a group gets a separator before it, unless it comes
        /// first. The items are made before they join the strip, which then lays them out once.
        /// </summary>
        internal static void Fill(ToolStripItemCollection items, NCommandCollection commands, bool buttons)
        {
            Dispose(items);
            List<ToolStripItem> made = new List<ToolStripItem>();
            foreach (NCommand command in commands)
            {
                command.AddView(made, buttons);
            }
            items.AddRange(made.ToArray());
        }

        /// <summary>
        /// Disposes the items and their submenus' items, each dropped by the command it shows
        /// (its Tag).
        /// </summary>
        private static void Dispose(ToolStripItemCollection items)
        {
            for (int i = items.Count - 1; i >= 0; i--)
            {
                ToolStripItem item = items[i];
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null && menuItem.HasDropDownItems)
                {
                    Dispose(menuItem.DropDownItems);
                }
                ((NCommand)item.Tag).views.Remove(item);
                item.Dispose();
            }
            items.Clear();
        }

        private void AddView(List<ToolStripItem> items, bool button)
        {
            if (items.Count > 0)
            {
                ToolStripSeparator separator = new ToolStripSeparator();
                separator.Tag = this;
                items.Add(separator);
                views.Add(separator);
            }
            ToolStripItem view = button ? new ToolStripButton() : (ToolStripItem)new ToolStripMenuItem();
            view.Tag = this;
            view.Click += delegate { Raise(Click); };
            view.MouseEnter += delegate { Raise(Select); };
            view.MouseLeave += delegate { Raise(Deselect); };
            items.Add(view);
            views.Add(view);
            if (!button)
            {
                ((ToolStripMenuItem)view).DropDownOpening += delegate
                {
                    if (stale)
                    {
                        ShowCommands();
                    }
                };
                if (Commands.Count > 0)
                {
                    Fill(((ToolStripMenuItem)view).DropDownItems, Commands, false);
                }
            }
            Update();
        }

        private void ShowCommands()
        {
            stale = false;
            foreach (ToolStripItem view in views)
            {
                ToolStripMenuItem item = view as ToolStripMenuItem;
                if (item != null)
                {
                    Fill(item.DropDownItems, Commands, false);
                }
            }
        }

        private void Raise(CommandEventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new CommandEventArgs());
            }
        }

        internal void Update()
        {
            foreach (ToolStripItem view in views)
            {
                if (view is ToolStripSeparator)
                {
                    view.Available = Properties.BeginGroup && Properties.Visible;
                    continue;
                }
                view.Text = Properties.Text;
                view.ToolTipText = Properties.TooltipText;
                view.Image = Properties.ImageInfo.Image;
                view.Enabled = enabled;
                view.Available = Properties.Visible;
                ToolStripMenuItem item = view as ToolStripMenuItem;
                if (item != null)
                {
                    item.Checked = isChecked;
                    item.ShortcutKeys = (Properties.Shortcut == null) ? Keys.None : Properties.Shortcut.Keys;
                }
                else
                {
                    // A toolbar button with an image shows the image alone; its text is left to
                    // the tooltip.
                    ToolStripButton toolbarButton = (ToolStripButton)view;
                    toolbarButton.Checked = isChecked;
                    toolbarButton.DisplayStyle = (view.Image == null) ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
                }
            }
        }
    }

    public class NCommandProperties
    {
        private readonly NCommand command;
        private string text = string.Empty;
        private string tooltipText = string.Empty;
        private bool beginGroup;
        private bool visible = true;
        private NShortcut shortcut;

        internal NCommandProperties(NCommand command)
        {
            this.command = command;
            ImageInfo = new NImageInfo(command);
        }

        public string Text
        {
            get { return text; }
            set { text = value; command.Update(); }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set { tooltipText = value; command.Update(); }
        }

        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; command.Update(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; command.Update(); }
        }

        public NShortcut Shortcut
        {
            get { return shortcut; }
            set { shortcut = value; command.Update(); }
        }

        public NImageInfo ImageInfo { get; private set; }
        public object Tag { get; set; }
        public int ID { get; set; }
        public bool ImageShadow { get; set; }
        public CommandStyle Style { get; set; }
        public ShowArrowStyle ShowArrowStyle { get; set; }
        public NMenuOptions MenuOptions { get; } = new NMenuOptions();
    }

    public class NImageInfo
    {
        private readonly NCommand command;
        private Image image;

        internal NImageInfo(NCommand command)
        {
            this.command = command;
        }

        public Image Image
        {
            get { return image; }
            set { image = value; command.Update(); }
        }

        public ImageDrawMode DrawMode { get; set; }
    }

    public class NMenuOptions
    {
        public bool ImageAndCheck { get; set; }
    }

    public class NShortcut
    {
        public NShortcut(Keys key, Keys modifiers)
        {
            Keys = key | modifiers;
        }

        internal Keys Keys { get; private set; }
    }

    /// <summary>
    /// Commands in order. Whoever shows them (a menu, a toolbar, a parent command) is told of each
    /// change and shows them afresh.
    /// </summary>
    public class NCommandCollection : Collection<NCommand>
    {
        private readonly Action changed;

        internal NCommandCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(NCommand[] commands)
        {
            foreach (NCommand command in commands)
            {
                Items.Add(command);
            }
            changed();
        }

        public NCommand GetCommandById(int id)
        {
            foreach (NCommand command in this)
            {
                if (command.Properties.ID == id)
                {
                    return command;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, NCommand item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }
    }
}
