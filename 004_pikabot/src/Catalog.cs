/*
 * The log window (Tools > Show log): the engine's log lines as they come, in a read-only box.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed class Catalog : Form
{
    private readonly TextBox logBox = new TextBox();

    public Catalog()
    {
        this.Text = "Log";
        this.ClientSize = new Size(500, 300);
        this.logBox.Multiline = true;
        this.logBox.ReadOnly = true;
        this.logBox.ScrollBars = ScrollBars.Both;
        this.logBox.WordWrap = false;
        this.logBox.Dock = DockStyle.Fill;
        this.Controls.Add(this.logBox);
    }
}
