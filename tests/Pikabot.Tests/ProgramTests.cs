/*
 * The start of the program: the trial check, the main window and its views, the tray icon and
 * leaving the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using telvevik.Evaluation;
using Xunit;

/// <summary>
/// Shares the collection that never runs in parallel, because each test opens a window.
/// </summary>
[Collection("UI")]
public class ProgramTests
{
    [Fact]
    public void MainWindowOpensWithItsBarsTabsAndATrialBanner()
    {
        using (MainWindow window = new MainWindow())
        {
            Assert.True(window.Form.mainMenu.Items.Count > 0);
            Assert.True(window.Form.MainToolbar.Items.Count > 0);
            // The window opens with eight main tabs.
            Assert.Equal(8, window.Form.MainTabs.TabPages.Count);
            Assert.True(window.Form.lblStatus.Visible);
            // The trial edition has no bot limit; the banner names it in red.
            Assert.Equal(Color.Red, window.Form.BotsView.LicenseLabel.ForeColor);
            // The unlimited count shows as the digits of int.MaxValue, 2147483647.
            Assert.Contains(int.MaxValue.ToString(), window.Form.BotsView.LicenseLabel.Text);
        }
    }

    [Fact]
    public void ViewCommandsAndFunctionKeysSwitchTabsAndTooltipsShow()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdShowCodeTab);
            Assert.Same(form.CodeTab, form.MainTabs.SelectedTab);
            window.Click(form.cmdShowBotGroupsPage);
            Assert.Same(form.ResponsesTab, form.MainTabs.SelectedTab);
            Assert.Same(form.BotGroupsPage, form.MainTabControl.SelectedTab);
            // F12 selects the log tab, and F2 returns to the responses tab.
            window.Key(Keys.F12);
            Assert.Same(form.logTab, form.MainTabs.SelectedTab);
            window.Key(Keys.F2);
            Assert.Same(form.ResponsesTab, form.MainTabs.SelectedTab);

            // The status text is kept so the test can check that leaving the item restores it.
            string status = form.StatusPanel.Text;
            // Pointing at the item puts the command's tooltip text into the status panel.
            window.Hover(form.cmdAbrir, true);
            Assert.Equal(form.cmdAbrir.Properties.TooltipText, form.StatusPanel.Text);
            window.Hover(form.cmdAbrir, false);
            Assert.Equal(status, form.StatusPanel.Text);
        }
    }

    [Fact]
    public void TrayIconHidesTheWindowFromTheTaskbar()
    {
        using (MainWindow window = new MainWindow())
        {
            // Without a window manager the window keeps its state; the taskbar entry goes all the
            // same.
            MainWindow.Call(window.Form.notyIcon, "OnDoubleClick", EventArgs.Empty);
            Assert.False(window.Form.ShowInTaskbar);
        }
    }

    [Fact]
    public void ExitAsksFirstWhenThereAreUnsavedChanges()
    {
        using (MainWindow window = new MainWindow())
        {
            // The click is not wrapped in Answer, so nothing answers a box: with no changes, Exit
            // must close the window without asking.
            window.Click(window.Form.cmdSalir);
            Assert.True(window.Form.IsDisposed);
        }
        using (MainWindow window = new MainWindow())
        {
            // Marks the document as having unsaved changes, so Exit asks first.
            window.Call("SetModified", true);
            // Cancel keeps the window open.
            Assert.Equal(1, MainWindow.Answer(DialogResult.Cancel, () => window.Click(window.Form.cmdSalir)));
            Assert.False(window.Form.IsDisposed);
            // Yes, then a save that writes nothing: the window stays.
            MainWindow.Answer(DialogResult.Yes, () => window.Click(window.Form.cmdSalir));
            Assert.False(window.Form.IsDisposed);
            // No discards the changes and closes the window.
            Assert.Equal(1, MainWindow.Answer(DialogResult.No, () => window.Click(window.Form.cmdSalir)));
            Assert.True(window.Form.IsDisposed);
        }
    }

    [Fact]
    public void StartIsRefusedOnceTheTrialIsOver()
    {
        // Uses the same registry key that CheckTrial hands to Trial.
        string key = ResourceStringLoader.GetString(-1425430241);
        // The stored first-run date is kept and put back in finally.
        string firstRun = telvevik.Registry.GetString(key, "FirstRun", string.Empty);
        try
        {
            // A first run 31 days ago is past the 30-day trial set up in CheckTrial, so the check
            // shows one message and returns false.
            telvevik.Registry.SetString(key, "FirstRun", DateTime.Today.AddDays(-31).ToString("yyyy-MM-dd"));
            bool started = true;
            Assert.Equal(1, MainWindow.Answer(DialogResult.OK, () => started = MainWindow.CheckTrial()));
            Assert.False(started);
            // A first run 29 days ago is still inside the 30 days, so the check passes.
            telvevik.Registry.SetString(key, "FirstRun", DateTime.Today.AddDays(-29).ToString("yyyy-MM-dd"));
            Assert.True(MainWindow.CheckTrial());
        }
        finally
        {
            telvevik.Registry.SetString(key, "FirstRun", firstRun);
        }
    }
}
