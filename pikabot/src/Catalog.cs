/*
 * The log window (Tools > Show log): the engine's log lines, those of the log tab so far and then
 * each as it comes, in a read-only box.
 */
using System;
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
        this.logBox.Text = Program.MainWindow.txtDebugger.Text;
        this.Controls.Add(this.logBox);
    }

    internal void AddLine(string line)
    {
        this.logBox.AppendText(line + Environment.NewLine);
    }
}
