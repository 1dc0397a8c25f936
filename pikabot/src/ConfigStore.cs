/*
 * The tutorial window (Help > Links): SearchArgs names one of three tutorials, each a few steps.
 * A step is a ControlsPage over controls of the main window: its text shows here, a red frame marks
 * its Area on the screen, and it waits for its event in the main window. EventTrigger.Evaluate then
 * calls HideFrame, which takes the frame down, and NextStep, which moves on, when autoNextBox
 * is checked; otherwise nextButton blinks and moves on when clicked. After the last step the window
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using telvevik.pikabot.tutorials;

internal sealed class ConfigStore : Form
{
    internal sealed class SearchArgs
    {
        internal readonly int Tutorial;

        internal SearchArgs(int tutorial)
        {
            Tutorial = tutorial;
        }
    }

    internal sealed class BlinkButton : Button
    {
        internal void Blink()
        {
            Timer timer = new Timer();
            timer.Interval = 250;
            int flashes = 0;
            timer.Tick += delegate
            {
                BackColor = (++flashes % 2 == 1) ? Color.Gold : Color.Empty;
                if (flashes == 6)
                {
                    timer.Dispose();
                }
            };
            timer.Start();
        }
    }

    internal BlinkButton nextButton = new BlinkButton();
    internal CheckBox autoNextBox = new CheckBox();
    private readonly Label text = new Label();
    private readonly Form[] frame = new Form[4];
    private readonly ControlsPage[] steps;
    private int step = -1;

    public ConfigStore(SearchArgs args)
    {
        MainForm form = Program.MainWindow;
        switch (args.Tutorial)
        {
            case 0:
                steps = new ControlsPage[]
                {
                    new ControlsPage("Start a new script.", null, TriggerType.Edited, form.MainToolbar),
                    new ControlsPage("Add a bot on the Bots page.", new object[] { 0, "Bot 1" }, TriggerType.ResponseAdded, form.MainTabControl)
                };
                break;
            case 1:
                steps = new ControlsPage[]
                {
                    new ControlsPage("Change the script: add an item to a list.", true, TriggerType.DescriptionChanged, form.MainTabControl),
                    new ControlsPage("Save the script.", false, TriggerType.DescriptionChanged, form.MainToolbar)
                };
                break;
            default:
                steps = new ControlsPage[] { new ControlsPage("Open the Code tab (F3) to write the script as text.", null, TriggerType.Import, form.MainTabs) };
                break;
        }
        Text = "Tutorial";
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        ClientSize = new Size(320, 110);
        Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, Screen.PrimaryScreen.WorkingArea.Bottom - Height);
        text.SetBounds(8, 8, 304, 60);
        autoNextBox.SetBounds(8, 76, 200, 24);
        autoNextBox.Text = "Go on by itself";
        autoNextBox.Checked = true;
        nextButton.SetBounds(232, 76, 80, 24);
        nextButton.Text = "Next";
        nextButton.Click += NextStep;
        Controls.AddRange(new Control[] { text, autoNextBox, nextButton });
        for (int i = 0; i < frame.Length; i++)
        {
            frame[i] = new Form();
            frame[i].FormBorderStyle = FormBorderStyle.None;
            frame[i].ShowInTaskbar = false;
            frame[i].StartPosition = FormStartPosition.Manual;
            frame[i].TopMost = true;
            frame[i].BackColor = Color.Red;
        }
        // A closed tutorial takes its frame with it, and the trigger of its step left waiting finds
        // no window to act on.
        FormClosed += delegate
        {
            Program.TutorialWindow = null;
            foreach (Form side in frame)
            {
                side.Dispose();
            }
        };
        NextStep(null, null);
    }

    /// <summary>
    /// The step's event has come: its frame comes down.
    /// </summary>
    internal void HideFrame()
    {
        foreach (Form side in frame)
        {
            side.Hide();
        }
    }

    /// <summary>
    /// Moves on to the next step: its text, its trigger and a frame three pixels wide around its
    /// Area. nextButton waits for the step's event.
    /// </summary>
    internal void NextStep(object sender, EventArgs e)
    {
        nextButton.Enabled = false;
        if (++step == steps.Length)
        {
            Close();
            return;
        }
        text.Text = steps[step].Name;
        steps[step].Prepare();
        Rectangle a = steps[step].Area;
        frame[0].Bounds = new Rectangle(a.Left - 3, a.Top - 3, a.Width + 6, 3);
        frame[1].Bounds = new Rectangle(a.Left - 3, a.Bottom, a.Width + 6, 3);
        frame[2].Bounds = new Rectangle(a.Left - 3, a.Top, 3, a.Height);
        frame[3].Bounds = new Rectangle(a.Right, a.Top, 3, a.Height);
        foreach (Form side in frame)
        {
            side.Show();
        }
    }
}
