/*
 * Example: the four Mx controls of telvevik.controls in one window. Its company is the maker's
 * (Directory.Build.props), so the controls accept it. Start it with
 * xvfb-run -a mono examples/bin/Debug/net48/MxControls.exe (or plain mono on a desktop).
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using telvevik.controls;

internal static class MxControlsExample
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Form form = new Form();
        form.Text = "Mx controls";
        form.ClientSize = new Size(420, 300);

        MxPanel panel = new MxPanel();
        panel.Text = "MxPanel";
        panel.BackColor = Color.LightYellow;
        panel.Location = new Point(10, 10);
        panel.Size = new Size(190, 120);

        MxLabel label = new MxLabel();
        label.Text = "MxLabel: point at me";
        label.AutoSize = true;
        label.Location = new Point(220, 20);

        MxNumericUpDown number = new MxNumericUpDown();
        number.Location = new Point(220, 60);
        number.Value = 42;

        MxListView list = new MxListView();
        list.View = View.Details;
        list.Columns.Add("MxListView", 180);
        list.Items.Add("first item");
        list.Items.Add("second item");
        list.Location = new Point(10, 150);
        list.Size = new Size(400, 130);

        form.Controls.AddRange(new Control[] { panel, label, number, list });
        Application.Run(form);
    }
}
