/*
 * Asks for the password of a protected response file: a title, a prompt, a masked box and OK and
 * Cancel. When allowEmpty is false, OK waits for something to be typed. Value is what was typed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class FileNameDialog : Form
{
    private readonly TextBox valueBox = new TextBox();
    private readonly Button okButton = new Button();

    public FileNameDialog(string title, string prompt, bool allowEmpty)
    {
        Label promptLabel = new Label();
        Button cancelButton = new Button();

        this.Text = title;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.MinimizeBox = false;
        this.MaximizeBox = false;
        this.ShowInTaskbar = false;
        this.ClientSize = new Size(300, 100);

        promptLabel.Text = prompt;
        promptLabel.SetBounds(10, 10, 280, 20);
        this.valueBox.UseSystemPasswordChar = true;
        this.valueBox.SetBounds(10, 35, 280, 20);
        this.okButton.Text = "OK";
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.SetBounds(134, 68, 75, 23);
        this.okButton.Enabled = allowEmpty;
        cancelButton.Text = "Cancel";
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.SetBounds(215, 68, 75, 23);
        if (!allowEmpty)
        {
            this.valueBox.TextChanged += delegate(object sender, EventArgs e) { this.okButton.Enabled = this.valueBox.Text.Length > 0; };
        }

        this.Controls.AddRange(new Control[] { promptLabel, this.valueBox, this.okButton, cancelButton });
        this.AcceptButton = this.okButton;
        this.CancelButton = cancelButton;
    }

    public string Value
    {
        get { return this.valueBox.Text; }
    }
}
