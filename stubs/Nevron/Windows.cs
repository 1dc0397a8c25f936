/*
 * Stands in for the windows of Nevron UI for Windows Forms, a commercial library that no registry
 * serves: the layered window is a borderless form showing its background image (the splash), and
 * the popup notification only keeps the settings it is given, as nothing shows it.
 */
using System.Drawing;
using System.Windows.Forms;
using Nevron.GraphicsCore;
using Nevron.UI.ToolStrips;

namespace Nevron.UI.WinForm.Controls
{
    public static class NUISystem
    {
        public static Point GetCenterScreenLocation(Size size)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            return new Point(area.Left + (area.Width - size.Width) / 2, area.Top + (area.Height - size.Height) / 2);
        }
    }

    public class NLayeredWindow : Form
    {
        /// <summary>
        /// Shows the background image at the location and lets it paint before the caller goes
        /// on, as the program's message loop starts only later.
        /// </summary>
        public void ShowWindow(Point location)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Location = location;
            ClientSize = BackgroundImage.Size;
            Show();
            Application.DoEvents();
        }
    }

    public class NPopupNotify
    {
        public NPopupCaption Caption { get; } = new NPopupCaption();
        public NUIElement Content { get; } = new NUIElement();
        public Color ShapeTransparentColor { get; set; }
    }

    public class NPopupCaption
    {
        public ContentAlignment ButtonsAlign { get; set; }
        public NSize ButtonSize { get; set; }
        public NPadding ButtonsMargins { get; set; }
        public int ButtonSpacing { get; set; }
        public CaptionStyle CaptionStyle { get; set; }
        public NCaptionContent Content { get; } = new NCaptionContent();
        public ItemStyle DefaultItemStyle { get; set; }
        public ItemLayout ItemLayout { get; set; }
        public NSize ItemSize { get; set; }
    }

    public class NCaptionContent : NKeyboardInputElement
    {
        public ContentAlignment TextAlign { get; set; }
        public bool TreatAsOneEntity { get; set; }
    }
}
