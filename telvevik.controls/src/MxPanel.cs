/*
 * Draws a framed panel from eight border images: four corners at natural size and four edges tiled
 * or stretched between them. The frame sits around an interior filled with the panel's own fill
 * color, and a title string is drawn near the top. Each image setter replaces null with the
 * matching built-in resource and invalidates. DefaultImages fills all eight fields in the
 * constructor, so OnPaintBackground reads them without null checks. The fill color and the title
 * are kept in private fields rather than the base properties, and resizing invalidates so the
 * frame is rebuilt at the new size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace telvevik.controls
{
    public class MxPanel : Panel
    {
        /// <summary>
        /// Title font, 11 pixels bold in the control's font family; created once in the constructor
        /// and copied on every paint.
        /// </summary>
        private System.Drawing.Font titleFont;
        /// <summary>
        /// Backing store for Text; it is null until Text is first assigned.
        /// </summary>
        private string text;
        private System.Drawing.Image leftImage;
        private System.Drawing.Image rightImage;
        private System.Drawing.Image bottomImage;
        private System.Drawing.Image topImage;
        private System.Drawing.Image bottomLeftImage;
        private System.Drawing.Image bottomRightImage;
        private System.Drawing.Image topLeftImage;
        private System.Drawing.Image topRightImage;

        /// <summary>
        /// Interior fill color used by OnPaintBackground; the base BackColor is kept transparent
        /// instead.
        /// </summary>
        private Color BackGround = Color.White;
        public MxPanel()
            : base()
        {
            InitializeComponent();
            Resize += new EventHandler(MxPanel_Resize);

            titleFont = new Font(Font.FontFamily, 11, FontStyle.Bold, GraphicsUnit.Pixel);

            // Resolves to the hiding BackColor property below, so this only sets BackGround and
            // repaints; the base color is set separately further down.
            this.BackColor = Color.White;
            this.Width = 200;
            this.Height = 100;

            base.BackColor = System.Drawing.Color.Transparent;
            // Must run before the first paint, since OnPaintBackground dereferences every image
            // field without checking for null.
            DefaultImages();
        }

        /// <summary>
        /// Gets or Sets the vertical border image on the left side.
        /// </summary>
        [Description("Gets or Sets the vertical border image on the left side.")]
        public Image LeftImage
        {
            get { return leftImage; }
            set
            {
                if (value == null)
                {
                    // A null assignment falls back to the built-in image, so the field is never
                    // null when painting; each of the other image setters follows the same rule.
                    value = telvevik.controls.Properties.Resources.left;
                }

                leftImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the vertical border image on the right side.
        /// </summary>
        [Description("Gets or Sets the vertical border image on the right side.")]
        public Image RightImage
        {
            get { return rightImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.right;
                }

                rightImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the image displayed as the bottom border.
        /// </summary>
        [Description("Gets or Sets the image displayed as the bottom border.")]
        public Image BottomImage
        {
            get { return bottomImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.bottom;
                }

                bottomImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the image displayed as the top border.
        /// </summary>
        [Description("Gets or Sets the image displayed as the top border.")]
        public Image TopImage
        {
            get { return topImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.top;
                }

                topImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the image displayed as the bottom left Border.
        /// </summary>
        [Description("Gets or Sets the image displayed as the bottom left Border.")]
        public Image BottomLeftImage
        {
            get { return bottomLeftImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.bottomLeft;
                }

                bottomLeftImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the image displayed as the bottom right Border.
        /// </summary>
        [Description("Gets or Sets the image displayed as the bottom right Border.")]
        public Image BottomRightImage
        {
            get { return bottomRightImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.bottomRight;
                }

                bottomRightImage = value;

                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the image displayed as the top left Border.
        /// </summary>
        [Description("Gets or Sets the image displayed as the top left Border.")]
        public Image TopLeftImage
        {
            get { return topLeftImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.topLeft;
                }

                topLeftImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or Sets the image displayed as the top right Border.
        /// </summary>
        [Description("Gets or Sets the image displayed as the top right Border.")]
        public Image TopRightImage
        {
            get { return topRightImage; }
            set
            {
                if (value == null)
                {
                    value = telvevik.controls.Properties.Resources.topRight;
                }

                topRightImage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Declared without override, so it hides Control.BackColor. Writes through a Control or
        /// Panel reference reach the base color, not the fill color.
        /// </summary>
        public Color BackColor
        {
            get { return this.BackGround; }
            set
            {
                this.BackGround = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Overrides Text to keep the value in a private field and repaint; the base Text is left
        /// untouched, and the string appears only through OnPaintBackground.
        /// </summary>
        [Category("Appearance")]
        [Description("The text you want at the top of the panel.")]
        [Browsable(true)]
        public override string Text
        {
            get { return this.text; }
            set
            {
                text = value;
                this.Invalidate();
            }
        }

        private void DefaultImages()
        {
            bottomImage = telvevik.controls.Properties.Resources.bottom;
            bottomLeftImage = telvevik.controls.Properties.Resources.bottomLeft;
            topLeftImage = telvevik.controls.Properties.Resources.topLeft;
            bottomRightImage = telvevik.controls.Properties.Resources.bottomRight;
            topRightImage = telvevik.controls.Properties.Resources.topRight;
            topImage = telvevik.controls.Properties.Resources.top;
            leftImage = telvevik.controls.Properties.Resources.left;
            rightImage = telvevik.controls.Properties.Resources.right;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base background is painted first, and everything below is drawn over it in
            // order.
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;

            List<PointF> polyPoints = new List<PointF>();
            PointF pt;

            // The fill rectangle's left side is inset by the left edge width, and its top by the
            // smaller of the top-left corner and top edge heights. For example, with left and
            // right widths 4, top-left height 10, top height 8, and bottom-right and bottom
            // heights 6 on a 200 by 100 panel, the corners are (4,8), (196,8), (196,94) and
            // (4,94).
            pt = new PointF(leftImage.Width, Math.Min(topLeftImage.Height, topImage.Height));
            polyPoints.Add(pt);
            pt = new PointF(this.Width - rightImage.Width, pt.Y);
            polyPoints.Add(pt);
            pt = new PointF(pt.X, this.Height - Math.Min(bottomRightImage.Height, bottomImage.Height));
            polyPoints.Add(pt);
            pt = new PointF(leftImage.Width, pt.Y);
            polyPoints.Add(pt);
            // Repeats the first point to close the outline.
            pt = new PointF(leftImage.Width, Math.Min(topLeftImage.Height, topImage.Height));
            polyPoints.Add(pt);

            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                g.FillPolygon(brush, polyPoints.ToArray());
            }

            // Corners are drawn unscaled flush with the four panel corners; edges drawn afterwards
            // can overlap them.
            g.DrawImage(this.topLeftImage, 0, 0);
            g.DrawImage(this.topRightImage, this.Width - topRightImage.Width, 0);
            g.DrawImage(this.bottomLeftImage, 0, this.Height - bottomLeftImage.Height);
            g.DrawImage(this.bottomRightImage, this.Width - bottomRightImage.Width, this.Height - bottomRightImage.Height);
            // The top edge is tiled horizontally at its natural height across the span between the
            // two top corners. With 8-pixel-wide top corners on a 200-pixel panel, it covers x
            // from 8 to 192.
            using (TextureBrush texture = new TextureBrush(topImage, WrapMode.Tile, new Rectangle(0, 0, topImage.Width, topImage.Height)))
            {
                g.FillRectangle(texture, new Rectangle(topLeftImage.Width, 0, this.Width - (topLeftImage.Width + topRightImage.Width), topImage.Height));
            }

            // The bottom edge is stretched, not tiled, across the span between the bottom corners
            // plus one pixel. With 8-pixel corners on a 200-pixel panel, it runs from x 8 to 193,
            // so its last column lies over the first column of the bottom-right corner drawn
            // above.
            Rectangle r = new Rectangle(bottomLeftImage.Width, this.Height - bottomImage.Height, this.Width - (bottomLeftImage.Width + bottomRightImage.Width) + 1, bottomImage.Height);
            g.DrawImage(this.bottomImage, r);
            // The side edges are stretched vertically between their top and bottom corners at
            // their natural width.
            r = new Rectangle(0, topLeftImage.Height, leftImage.Width, this.Height - (topLeftImage.Height + bottomLeftImage.Height));
            g.DrawImage(this.leftImage, r);
            r = new Rectangle(this.Width - rightImage.Width, topRightImage.Height, rightImage.Width, Height - (topRightImage.Height + bottomRightImage.Height));
            g.DrawImage(this.rightImage, r);

            // A bold copy of titleFont is made on each paint and disposed afterwards; the title is
            // drawn in white, offset by the top-left corner's width and 5 pixels down.
            using (System.Drawing.Font myFont = new System.Drawing.Font(titleFont, System.Drawing.FontStyle.Bold))
            {
                g.DrawString(text, myFont, Brushes.White, topLeftImage.Width, 5);
            }
        }

        /// <summary>
        /// Forces a full repaint on resize, since the fill area and the edge spans all depend on
        /// Width and Height.
        /// </summary>
        private void MxPanel_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

 private System.ComponentModel.IContainer components = null;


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
