/*
 * Turns a label into a link-like control that recolors its text as the pointer enters, presses,
 * releases and leaves, and can underline it while hovered. The handlers write base.ForeColor
 * directly. That way colNormal, which only the hiding ForeColor property sets, keeps the resting
 * color they return to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace telvevik.controls
{
    public class MxLabel : Label
    {
        /// <summary>
        /// When true, entering adds an underline and leaving toggles it back off; when false,
        /// entering strips any underline the font already has.
        /// </summary>
        private bool enableHoverUnderline = true;
        private Color colHover;
        private Color colDown;
        private Color colNormal;
        private System.ComponentModel.IContainer components;

        public MxLabel()
            : base()
        {
            InitializeComponent();

            // If Application.CompanyName does not match the pattern in N.lic, the control disposes
            // itself before any mouse handler is wired.
            bool bFindMatch = Regex.IsMatch(Application.CompanyName, N.lic);
            if (bFindMatch == false)
            {
                base.Dispose();
            }

            MouseUp += new MouseEventHandler(MxLabel_MouseUp);
            MouseDown += new MouseEventHandler(MxLabel_MouseDown);
            MouseEnter += new EventHandler(MxLabel_MouseEnter);
            MouseLeave += new EventHandler(MxLabel_MouseLeave);
            this.Cursor = Cursors.Hand;
            // Goes through the hiding ForeColor property, so colNormal also takes this blue as the
            // resting color, not just the displayed text.
            this.ForeColor = Color.FromArgb(0, 153, 255);
            colHover = Color.FromArgb(0, 153, 0);
            colDown = Color.FromArgb(0, 68, 0);
        }

        void MxLabel_MouseLeave(object sender, EventArgs e)
        {
            // The getter returns colNormal and the setter writes it to base.ForeColor, so this
            // self-assignment puts the resting color back on screen after hover or press.
            this.ForeColor = this.ForeColor;
            if (enableHoverUnderline == true)
            {
                // XOR clears the underline bit that MouseEnter set; on a font without underline it
                // would set the bit instead.
                this.Font = new Font(this.Font, this.Font.Style ^ FontStyle.Underline);
            }
        }

        void MxLabel_MouseEnter(object sender, EventArgs e)
        {
            base.ForeColor = colHover;
            if (enableHoverUnderline == true)
            {
                this.Font = new Font(this.Font, (FontStyle.Underline) | this.Font.Style);
            }
            else
            {
                this.Font = new Font(this.Font, this.Font.Style & ~FontStyle.Underline);
            }
        }

        void MxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            base.ForeColor = colDown;
        }

        void MxLabel_MouseUp(object sender, MouseEventArgs e)
        {
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            // The pointer is mapped to client coordinates and tested against the control's own
            // bounds. Releasing inside keeps the hover color; releasing outside returns to the
            // resting color.
            if (r.Contains(this.PointToClient(Control.MousePosition)))
            {
                base.ForeColor = colHover;
            }
            else
            {
                base.ForeColor = colNormal;
            }
        }

        public bool HoverUnderline
        {
            get { return this.enableHoverUnderline; }
            set
            {
                this.enableHoverUnderline = value;
            }
        }

        public Color HoverColor
        {
            get { return this.colHover; }
            set { this.colHover = value; }
        }

        public Color DownColor
        {
            get { return this.colDown; }
            set { this.colDown = value; }
        }

        /// <summary>
        /// Hides Label.ForeColor rather than overriding it, so only assignments made through an
        /// MxLabel reference update colNormal.
        /// </summary>
        new public Color ForeColor
        {
            get { return this.colNormal; }
            set
            {
                this.colNormal = value;
                base.ForeColor = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
