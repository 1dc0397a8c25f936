/*
 * Stands in for the status bar of Nevron UI for Windows Forms, a commercial library that no
 * registry serves: a Windows Forms status bar whose panels can be hidden and can host a control,
 * which is laid over the panel.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public class NStatusBar : StatusBar
    {
        public NStatusBar()
        {
            Panels = new NStatusBarPanelCollection(this);
        }

        /// <summary>
        /// All panels, shown or hidden; the base collection holds the shown ones.
        /// </summary>
        public new NStatusBarPanelCollection Panels { get; private set; }

        internal void ShowVisiblePanels()
        {
            base.Panels.Clear();
            foreach (NStatusBarPanel panel in Panels)
            {
                if (panel.Visible)
                {
                    base.Panels.Add(panel);
                }
            }
            PlaceControls();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceControls();
        }

        /// <summary>
        /// Lays each panel's control over the panel. Panels are drawn from 2 pixels in, 3 pixels
        /// apart (Mono's status bar).
        /// </summary>
        private void PlaceControls()
        {
            int left = 2;
            foreach (NStatusBarPanel panel in base.Panels)
            {
                if (panel.Control != null)
                {
                    panel.Control.SetBounds(left, 2, panel.Width, Height - 2);
                }
                left += panel.Width + 3;
            }
        }
    }

    public class NStatusBarPanel : StatusBarPanel
    {
        private bool visible = true;
        private Control control;

        internal NStatusBar Bar { get; set; }

        public new BorderStyle3D BorderStyle { get; set; }
        public NPadding Padding { get; set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Bar != null)
                {
                    Bar.ShowVisiblePanels();
                }
            }
        }

        /// <summary>
        /// The control shown over the panel; the status bar places it.
        /// </summary>
        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                control.Dock = DockStyle.None;
            }
        }
    }

    public class NStatusBarPanelCollection : Collection<NStatusBarPanel>
    {
        private readonly NStatusBar bar;

        internal NStatusBarPanelCollection(NStatusBar bar)
        {
            this.bar = bar;
        }

        public void AddRange(NStatusBarPanel[] panels)
        {
            foreach (NStatusBarPanel panel in panels)
            {
                panel.Bar = bar;
                Add(panel);
            }
            bar.ShowVisiblePanels();
        }
    }
}
