/*
 * Stands in for the command bars of Nevron UI for Windows Forms, a commercial library that no
 * registry serves: the menu bar is a menu strip, the docking toolbar a tool strip and the context
 * menu a context menu strip, each showing its commands (see NCommand). The manager docks its bars
 * at the top of the form, and NForm clicks the menu item whose shortcut is pressed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public enum BackgroundType
    {
        Solid
    }

    public class NCommandBarsManager : Component, ISupportInitialize
    {
        public NCommandBarsManager(IContainer container)
        {
            container.Add(this);
        }

        public Control ParentControl { get; set; }
        public List<ToolStrip> Toolbars { get; } = new List<ToolStrip>();

        public void BeginInit()
        {
        }

        /// <summary>
        /// Docking starts from the control added last, so the bars join the parent after its other
        /// controls and in reverse: the first bar ends up on top.
        /// </summary>
        public void EndInit()
        {
            for (int i = Toolbars.Count - 1; i >= 0; i--)
            {
                ParentControl.Controls.Add(Toolbars[i]);
            }
        }
    }

    public class NMenuBar : MenuStrip
    {
        public NMenuBar()
        {
            Commands = new NCommandCollection(delegate { NCommand.Fill(Items, Commands, false); });
            // Menus that don't fit wrap onto further rows, as a command bar does.
            LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        public NCommandCollection Commands { get; private set; }
        public bool AutoDropDownDelay { get; set; }
        public BackgroundType BackgroundType { get; set; }
        public CommandStyle DefaultCommandStyle { get; set; }
        public Point DefaultLocation { get; set; }
        public bool HasBorder { get; set; }
        public bool HasGripper { get; set; }
        public bool HasPendantCommand { get; set; }
        public int PrefferedRowIndex { get; set; }
        public int RowIndex { get; set; }
        public bool ShowTooltips { get; set; }
    }

    public class NDockingToolbar : ToolStrip
    {
        public NDockingToolbar()
        {
            Commands = new NCommandCollection(delegate { NCommand.Fill(Items, Commands, true); });
        }

        public NCommandCollection Commands { get; private set; }
        public Point DefaultLocation { get; set; }
        public bool HasBorder { get; set; }
        public bool HasGripper { get; set; }
        public bool HasPendantCommand { get; set; }
        public int PrefferedRowIndex { get; set; }
        public int RowIndex { get; set; }
    }

    public class NContextMenu
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private bool stale;

        public NContextMenu()
        {
            Commands = new NCommandCollection(delegate { stale = true; });
        }

        public NCommandCollection Commands { get; private set; }

        /// <summary>
        /// Opens the menu at a point given in screen coordinates, built again if its commands
        /// changed.
        /// </summary>
        public void Show(Control control, Point location)
        {
            if (stale)
            {
                stale = false;
                NCommand.Fill(menu.Items, Commands, false);
            }
            menu.Show(control, control.PointToClient(location));
        }
    }
}
