/*
 * Progress bar with three looks (ProgressStyle): blocks, a smooth glassy bar, and a marquee for
 * work of unknown length. Values are longs, so byte counts of large downloads fit. A second range,
 * Total*, shows the progress of a whole batch as a thin strip along the bottom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using telvevik.controls.progressbar;

namespace telvevik.controls
{
    /// <summary>
    /// Draws itself in OnPaint from the ranges, the style and the colours, and a Windows Forms
    /// timer moves the marquee trail between repaints. The setters for Value and TotalValue clamp
    /// their input into the current range. Every setter that changes the drawing calls Invalidate,
    /// so the control repaints after the change.
    /// </summary>
    public class MxProgressBar : UserControl
    {
        /// <summary>
        /// Only the Value setter clamps; changing Minimum or Maximum later leaves value as it is.
        /// If minimum exceeds maximum, Value settles at minimum, and Fraction draws nothing for
        /// such a range.
        /// </summary>
        private long minimum;
        private long maximum = 100;
        private long value;
        private long totalMinimum;
        private long totalMaximum = 100;
        private long totalValue;
        private ProgressStyle style = ProgressStyle.Blocks;
        private string displayText;
        private Color highlightColor = Color.White;
        private Color marqueueColor1 = Color.Transparent;
        private Color marqueueColor2 = Color.FromArgb(41, 210, 44);
        private Color vistaColor1 = Color.FromArgb(0, 211, 40);
        private Color vistaColor2 = Color.FromArgb(0, 211, 40);
        /// <summary>
        /// Kept at 1 or more by TrailLength, so the marquee's gradient rectangle never has zero
        /// width.
        /// </summary>
        private int trailLength = 25;
        private int reduceSpeedAt = 20;

        /// <summary>
        /// Resolves to the Windows Forms timer, so MarqueeTick runs on the UI thread and can touch
        /// the fields without locking.
        /// </summary>
        private readonly Timer marqueeTimer;
        /// <summary>
        /// Left edge of the trail, in pixels from the inner rectangle's left side, kept between 0
        /// and ClientSize.Width minus trailLength.
        /// </summary>
        private int marqueePosition;
        /// <summary>
        /// Pixels moved per tick; the sign gives the direction, and MarqueeTick flips it at each
        /// end.
        /// </summary>
        private int marqueeStep = 4;

        public MxProgressBar()
        {
            this.DoubleBuffered = true;
            // Painting happens entirely in OnPaint into a double buffer, which avoids flicker;
            // ResizeRedraw repaints on resize because block layout and fill width depend on size.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.marqueeTimer = new Timer();
            this.marqueeTimer.Interval = 30;
            // The timer is only wired here; Style and OnVisibleChanged switch it on and off.
            this.marqueeTimer.Tick += new EventHandler(MarqueeTick);
        }

        public long Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.Invalidate(); }
        }

        public long Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; this.Invalidate(); }
        }

        /// <summary>
        /// Kept between Minimum and Maximum.
        /// </summary>
        public long Value
        {
            get { return this.value; }
            // Example with range 0..100: setting 150 stores 100, and setting -5 stores 0.
            set { this.value = Math.Max(this.minimum, Math.Min(this.maximum, value)); this.Invalidate(); }
        }

        public long TotalMinimum
        {
            get { return this.totalMinimum; }
            set { this.totalMinimum = value; this.Invalidate(); }
        }

        public long TotalMaximum
        {
            get { return this.totalMaximum; }
            set { this.totalMaximum = value; this.Invalidate(); }
        }

        public long TotalValue
        {
            get { return this.totalValue; }
            set { this.totalValue = Math.Max(this.totalMinimum, Math.Min(this.totalMaximum, value)); this.Invalidate(); }
        }

        /// <summary>
        /// The marquee runs only while this is Marquee and the bar is visible.
        /// </summary>
        public ProgressStyle Style
        {
            get { return this.style; }
            set
            {
                this.style = value;
                // Restarts the trail at the left edge whenever the style is set, even to the same
                // value.
                this.marqueePosition = 0;
                this.marqueeTimer.Enabled = value == ProgressStyle.Marquee && this.Visible;
                this.Invalidate();
            }
        }

        [Description("Text drawn over the bar; null draws none.")]
        public string DisplayText
        {
            get { return this.displayText; }
            set { this.displayText = value; this.Invalidate(); }
        }

        public Color HighlightColor
        {
            get { return this.highlightColor; }
            set { this.highlightColor = value; this.Invalidate(); }
        }

        public Color MarqueueColor1
        {
            get { return this.marqueueColor1; }
            set { this.marqueueColor1 = value; this.Invalidate(); }
        }

        public Color MarqueueColor2
        {
            get { return this.marqueueColor2; }
            set { this.marqueueColor2 = value; this.Invalidate(); }
        }

        public Color VistaColor1
        {
            get { return this.vistaColor1; }
            set { this.vistaColor1 = value; this.Invalidate(); }
        }

        public Color VistaColor2
        {
            get { return this.vistaColor2; }
            set { this.vistaColor2 = value; this.Invalidate(); }
        }

        [Description("Length in pixels of the marquee's moving trail.")]
        public int TrailLength
        {
            get { return this.trailLength; }
            // LinearGradientBrush throws on a rectangle of zero width, and the marquee paints with
            // one trailLength wide.
            set { this.trailLength = Math.Max(1, value); this.Invalidate(); }
        }

        [Description("Distance in pixels from either end where the marquee moves at half speed.")]
        public int ReduceSpeedAt
        {
            get { return this.reduceSpeedAt; }
            // No Invalidate because only the next MarqueeTick reads this value.
            set { this.reduceSpeedAt = value; }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Keeps the timer off while the bar is hidden and restarts it when it shows again in
            // Marquee style.
            this.marqueeTimer.Enabled = this.style == ProgressStyle.Marquee && this.Visible;
        }

        private void MarqueeTick(object sender, EventArgs e)
        {
            // Rightmost allowed position for the trail's left edge, measured on the whole client
            // width.
            int width = this.ClientSize.Width - this.trailLength;
            int step = this.marqueeStep;
            if (this.marqueePosition < this.reduceSpeedAt || this.marqueePosition > width - this.reduceSpeedAt)
            {
                // Example: client 200, trail 25 gives width 175; with reduceSpeedAt 20, positions
                // below 20 or above 155 move 2 pixels instead of 4. Integer division keeps the
                // sign, so -4 becomes -2.
                step /= 2;
            }
            this.marqueePosition += step;
            // Turns round at either end.
            if (this.marqueePosition >= width || this.marqueePosition <= 0)
            {
                // Example: at 174, moving right by 2 gives 176, which clamps to 175, and the step
                // becomes -4. If width is 0 or less, the position clamps to 0 and the step flips
                // on every tick.
                this.marqueePosition = Math.Max(0, Math.Min(width, this.marqueePosition));
                this.marqueeStep = -this.marqueeStep;
            }
            this.Invalidate();
        }

        private static float Fraction(long low, long high, long at)
        {
            // Returns 0 for an empty or inverted range, so there is no division by zero. Example:
            // 0..200 at 50 gives 0.25.
            return high > low ? (float)(at - low) / (high - low) : 0f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = this.ClientRectangle;
            g.Clear(this.BackColor);
            ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            // The 1-pixel border plus a 1-pixel gap leaves the inner rectangle that all parts are
            // drawn in.
            r.Inflate(-2, -2);
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }

            // Example: inner width 196 at fraction 0.25 gives 49 filled pixels. Marquee computes
            // it too but does not use it.
            int filled = (int)(r.Width * Fraction(this.minimum, this.maximum, this.value));
            switch (this.style)
            {
                case ProgressStyle.Blocks:
                    using (Brush b = new SolidBrush(this.vistaColor1))
                    {
                        // Blocks are two thirds of the height and at least 2 wide, with 2-pixel
                        // gaps. Example: height 16 gives blocks 10 wide every 12 pixels; with
                        // filled 49, the last block at 48 is cut to 1 pixel.
                        int blockWidth = Math.Max(2, r.Height * 2 / 3);
                        for (int x = 0; x < filled; x += blockWidth + 2)
                        {
                            g.FillRectangle(b, r.X + x, r.Y, Math.Min(blockWidth, filled - x), r.Height);
                        }
                    }
                    break;
                case ProgressStyle.Vista:
                    // Skipped at zero fill because the gradient brush would throw on a zero-width
                    // rectangle.
                    if (filled > 0)
                    {
                        Rectangle bar = new Rectangle(r.X, r.Y, filled, r.Height);
                        using (Brush b = new LinearGradientBrush(bar, this.vistaColor1, this.vistaColor2, LinearGradientMode.Horizontal))
                        {
                            g.FillRectangle(b, bar);
                        }
                        using (Brush shine = new SolidBrush(Color.FromArgb(90, this.highlightColor)))
                        {
                            // A translucent highlight over the top half gives the glassy look;
                            // alpha 90 lets the gradient show through.
                            g.FillRectangle(shine, r.X, r.Y, filled, r.Height / 2);
                        }
                    }
                    break;
                case ProgressStyle.Marquee:
                    Rectangle trail = new Rectangle(r.X + this.marqueePosition, r.Y, this.trailLength, r.Height);
                    // Angle 0 runs the gradient left to right, and 180 runs it right to left, so
                    // MarqueueColor2 always sits on the side the trail is moving towards.
                    using (LinearGradientBrush b = new LinearGradientBrush(trail, this.marqueueColor1, this.marqueueColor2, this.marqueeStep > 0 ? 0f : 180f))
                    {
                        g.FillRectangle(b, trail);
                    }
                    break;
            }

            // A 2-pixel strip along the bottom of the inner rectangle, drawn over whichever style
            // was painted. It is left out when the total range is empty or inverted, or when
            // TotalValue is at its minimum.
            if (this.totalMaximum > this.totalMinimum && this.totalValue > this.totalMinimum)
            {
                int total = (int)(r.Width * Fraction(this.totalMinimum, this.totalMaximum, this.totalValue));
                using (Brush b = new SolidBrush(this.vistaColor2))
                {
                    g.FillRectangle(b, r.X, r.Bottom - 2, total, 2);
                }
            }

            // Drawn last, so the text sits on top of both bars, centred in the inner rectangle.
            if (!string.IsNullOrEmpty(this.displayText))
            {
                TextRenderer.DrawText(g, this.displayText, this.Font, r, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The control owns the timer, so it is released here together with the control.
                this.marqueeTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
