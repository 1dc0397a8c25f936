/*
 * Implements a rich-text composer whose toolbar applies bold, italic, underline, font family, size
 * and colour to the selection and follows the selection through SelectionChanged. Enter or Send
 * hands the box's RTF to subscribers and then clears the box. Events of the inner box are
 * re-raised to handlers registered through the Add/Remove method pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using telvevik.pikabot.controls;

public sealed partial class RichTextEditor : System.Windows.Forms.UserControl
{
    public RichTextEditor()
    {
        InitializeComponent();

        //  Fill the combobox with font families
        foreach (FontFamily oneFontFamily in FontFamily.Families)
            if (oneFontFamily.IsStyleAvailable(FontStyle.Regular))
                fontComboBox.Items.Add(oneFontFamily.Name);

        fontComboBox.Text = AppSettings.Preferences.FontSettings.FontFamily;
        //  Fill the combobox with font sizes
        for (int i = 6; i <= 32; i++)
            fontSizeComboBox.Items.Add(i);
        updatingFont = false;
        // Applies the preferred font and colour to the box and syncs the toolbar to them before
        // any user input.
        btnDefaultFont_Click(null, null);
    }
    #region Destructor
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if (disposing && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }
    #endregion

    private void editorText_TextChanged(object sender, EventArgs e)
    {
        // Send stays disabled while the box is empty, and clearing the box after a send disables
        // it again.
        btnSave.Enabled = (editorText.Text != string.Empty);
    }

    // Check the styles of the current selection
    private void editorText_SelectionChanged(object sender, EventArgs e)
    {
        // SelectionFont is null when the selection spans several fonts; in that case the toolbar
        // keeps its previous state.
        if (editorText.SelectionFont != null)
        {
            boldButton.Checked = editorText.SelectionFont.Bold;
            italicButton.Checked = editorText.SelectionFont.Italic;
            undelrineButton.Checked = editorText.SelectionFont.Underline;
            updatingFont = true;
            fontComboBox.Text = editorText.SelectionFont.Name;
            fontSizeComboBox.Text = editorText.SelectionFont.Size.ToString();
            updatingFont = false;
        }
    }


    private KeyEventHandler keyDownHandler;
    public void AddKeyDownHandler(KeyEventHandler handler)
    {
        keyDownHandler += handler;
    }
    public void RemoveKeyDownHandler(KeyEventHandler handler)
    {
        keyDownHandler -= handler;
    }
    void editorText_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Control)
        {
            // A shortcut flips its button as a click does, so the click handler removes a style
            // the selection has.
            if (e.KeyCode == Keys.B)
            {
                boldButton.Checked = !boldButton.Checked;
                boldButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.U)
            {
                undelrineButton.Checked = !undelrineButton.Checked;
                undelrineButton_Click(sender, e);
            }
            else if (e.KeyCode == Keys.I)
            {
                italicButton.Checked = !italicButton.Checked;
                italicButton_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }
        else if (e.KeyCode == Keys.Return)
        {
            // Enter without Ctrl never inserts a line break: it is swallowed and sends the message
            // if Send is enabled. Ctrl+Enter matches none of the shortcuts and is left to the box.
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (btnSave.Enabled)
                btnSave_Click(sender, e);
        }
        // Subscribers run after the editor's own handling, so for Enter they see Handled and
        // SuppressKeyPress already set, and they get this control as sender.
        if (keyDownHandler != null)
            keyDownHandler(this, e);
    }

    private void boldButton_Click(object sender, System.EventArgs e)
    {
        // When a toolbar click arrives, CheckOnClick has already flipped Checked. If Checked is
        // true, the style is added with OR; if false, XOR removes the bit the selection had. A
        // null SelectionFont throws, and the catch leaves the selection unchanged. Italic and
        // underline below follow the same rule.
        try { editorText.SelectionFont = new Font(editorText.SelectionFont, boldButton.Checked ?
        editorText.SelectionFont.Style | FontStyle.Bold : editorText.SelectionFont.Style ^ FontStyle.Bold); }
        catch { }
    }
    private void italicButton_Click(object sender, System.EventArgs e)
    {
        try { editorText.SelectionFont = new Font(editorText.SelectionFont, italicButton.Checked ?
        editorText.SelectionFont.Style | FontStyle.Italic : editorText.SelectionFont.Style ^ FontStyle.Italic); }
        catch { }

    }
    private void undelrineButton_Click(object sender, System.EventArgs e)
    {
        try { editorText.SelectionFont = new Font(editorText.SelectionFont, undelrineButton.Checked ?
        editorText.SelectionFont.Style | FontStyle.Underline : editorText.SelectionFont.Style ^ FontStyle.Underline); }
        catch { }

    }

    private void btnDefaultFont_Click(object sender, EventArgs e)
    {
        // Resets the whole box's font to the preferred family, size and style and sets the
        // preferred colour at the selection. It then refreshes the toolbar from the result.
        editorText.Font = new Font(AppSettings.Preferences.FontSettings.FontFamily, AppSettings.Preferences.FontSettings.FontSize, AppSettings.Preferences.FontSettings.TextStyle);
        editorText.SelectionColor = AppSettings.Preferences.FontSettings.TextColor;
        editorText_SelectionChanged(sender, e);
    }

    private void btnFontColor_Click(object sender, EventArgs e)
    {
        // The point is in toolBar coordinates, so the menu opens half a button's width and height
        // from the toolbar's top-left corner.
        Point pLocation = new Point(btnFontColor.Width / 2, btnFontColor.Height / 2);
        colorMenu.Show(toolBar, pLocation);

    }
    private void fontColor_Click(object sender, EventArgs e)
    {
        ToolStripMenuItem source = (ToolStripMenuItem)sender;
        // The colour comes from the top-left pixel of the clicked item's image, so each image must
        // begin with its colour.
        editorText.SelectionColor = ((Bitmap)(source.Image)).GetPixel(0, 0);
    }
    private void fontCustomColor_Click(object sender, EventArgs e)
    {
        // The dialog opens on the selection's current colour, and Cancel changes nothing.
        colorDialog.Color = editorText.SelectionColor;
        if (colorDialog.ShowDialog(this) == DialogResult.OK)
            editorText.SelectionColor = colorDialog.Color;
    }

    bool updatingFont = false;
    private void editorFontFamily_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Both combo boxes share this handler, which rebuilds the selection's font from their
            // texts and keeps its style. A size text that is not an integer, or a null
            // SelectionFont, throws, and the catch leaves the selection as it was.
            if (!updatingFont)
                editorText.SelectionFont = new Font(fontComboBox.Text, Convert.ToInt32(fontSizeComboBox.Text), editorText.SelectionFont.Style, GraphicsUnit.Point);
        }
        catch { }
    }

    private EventHandler enterHandler;
    public void AddEnterHandler(EventHandler handler)
    {
        enterHandler += handler;
    }
    public void RemoveEnterHandler(EventHandler handler)
    {
        enterHandler -= handler;
    }
    private void editorText_Enter(object sender, EventArgs e)
    {
        if (enterHandler != null)
            enterHandler(sender, e);
    }
    private EventHandler leaveHandler;
    public void AddLeaveHandler(EventHandler handler)
    {
        leaveHandler += handler;
    }
    public void RemoveLeaveHandler(EventHandler handler)
    {
        leaveHandler -= handler;
    }

    private void editorText_Leave(object sender, EventArgs e)
    {
        if (leaveHandler != null)
            leaveHandler(sender, e);
    }
    private System.Windows.Forms.KeyEventHandler keyUpHandler;
    public void AddKeyUpHandler(System.Windows.Forms.KeyEventHandler handler)
    {
        keyUpHandler += handler;
    }
    public void RemoveKeyUpHandler(System.Windows.Forms.KeyEventHandler handler)
    {
        keyUpHandler -= handler;
    }
    private void editorText_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (keyUpHandler != null)
            keyUpHandler(sender, e);
    }

    public void SetToolbarVisible(bool v)
    {
        toolBar.Visible = v;
    }
    private void btnSave_Click(object sender, System.EventArgs e)
    {
        // The RTF is taken before clearing, and clearing raises TextChanged, which disables Send.
        if (rtfSubmitHandler != null)
            rtfSubmitHandler(this, editorText.Rtf);
        editorText.Text = string.Empty;
    }
    public delegate void RtfSubmitHandler(object sender, string Message);
    private RtfSubmitHandler rtfSubmitHandler;
    public void AddRtfSubmitHandler(RtfSubmitHandler handler)
    {
        rtfSubmitHandler += handler;
    }
    public void RemoveRtfSubmitHandler(RtfSubmitHandler handler)
    {
        rtfSubmitHandler -= handler;
    }

    internal void InsertText(string p)
    {
        // Replaces the current selection, or inserts at the caret when nothing is selected.
        editorText.SelectedText = p;
    }
}
