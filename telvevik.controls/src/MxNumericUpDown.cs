/*
 * A numeric up-down box that switches its background color with focus. Gaining focus paints
 * colFocus. Losing focus paints the hover color if the pointer is over the box, and the stored
 * normal color otherwise. The FocusColor and HoverColor setters repaint at once when their
 * condition already holds, and the BackColor property both stores the normal color and shows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace telvevik.controls
{
    public class MxNumericUpDown : NumericUpDown
    {
        private System.ComponentModel.IContainer components;
        private System.Drawing.Color colHover;

        private Color colFocus;
        /// <summary>
        /// Normal background color restored on losing focus; it stays Color.Empty until something
        /// assigns it through the BackColor property below.
        /// </summary>
        private Color color;
        public MxNumericUpDown()
            : base()
        {
            InitializeComponent();

            // A CompanyName that does not match N.lic disposes the control before the focus
            // handlers are attached.
            bool bFindMatch = Regex.IsMatch(Application.CompanyName, N.lic);
            if (bFindMatch == false)
            {
                base.Dispose();
            }

            GotFocus += new EventHandler(MxNumericUpDown_GotFocus);
            LostFocus += new EventHandler(MxNumericUpDown_LostFocus);

            colHover = Color.Beige;
            colFocus = Color.FromArgb(255, 222, 104);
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        [Description("Gets or Sets the background color for the Text Box when the mouse is over it.")]
        public Color HoverColor
        {
            get { return this.colHover; }
            set
            {
                this.colHover = value;
                // The control's bounds in client coordinates are compared with the pointer mapped
                // by PointToClient, so the new color appears now only if the pointer is over the
                // box.
                Rectangle r = new Rectangle(new Point(0, 0), this.Size);
                if (r.Contains(this.PointToClient(Control.MousePosition)))
                {
                    base.BackColor = value;
                }
            }
        }

        [Description("Gets or Sets the background color for the Text Box when it is focused.")]
        public Color FocusColor
        {
            get { return this.colFocus; }
            set
            {
                this.colFocus = value;

                // A change made while unfocused is only stored and shows up on the next GotFocus.
                if (this.Focused == true)
                {
                    base.BackColor = value;
                }
            }
        }

        /// <summary>
        /// Hides NumericUpDown.BackColor, so only assignments through an MxNumericUpDown reference
        /// update the color that LostFocus restores.
        /// </summary>
        new public Color BackColor
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
                base.BackColor = value;
            }
        }
        void MxNumericUpDown_GotFocus(object sender, EventArgs e)
        {
            Rectangle r = new Rectangle(new Point(0, 0), this.Size);
            if (!r.Contains(this.PointToClient(Control.MousePosition)))
            {
                this.color = BackColor;
            }
            base.BackColor = colFocus;
        }

        void MxNumericUpDown_LostFocus(object sender, EventArgs e)
        {
            Rectangle r = new Rectangle(new Point(0, 0), this.Size);
            // Together with the HoverColor setter, this is where the hover color is shown in this
            // class.
            if (r.Contains(this.PointToClient(Control.MousePosition)))
            {
                base.BackColor = colHover;
            }
            else
            {
                base.BackColor = color;
            }
        }
    }
}
