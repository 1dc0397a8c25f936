/*
 * The rest of the menus, against a stand-in of the program's web services started here: checking
 * for updates, the server-date check at start, the tutorials, help and the website, About, skins,
 * F10, the two settings toggles and loading the remote responses.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using telvevik.net;
using Xunit;
using YahooStandIn;

/// <summary>
/// Joins the collection defined beside MainWindow, whose tests never run in parallel.
/// </summary>
[Collection("UI")]
public class MenuTests : IDisposable
{
    private readonly YahooServer server = new YahooServer(new string[0], 1);
    /// <summary>
    /// Keeps the setting as it stood before this class replaced it, so Dispose can put it back.
    /// </summary>
    private readonly string hosts = Environment.GetEnvironmentVariable(HostMap.Setting);

    public MenuTests()
    {
        // MainWindow starts a date server of its own only when the host setting is unset. Setting
        // it here points every window these tests open at this server instead.
        server.Start(0, 0);
        Environment.SetEnvironmentVariable(HostMap.Setting, server.HostSetting);
    }

    public void Dispose()
    {
        // Stops the server first, then restores the setting, so later tests see the hosts they
        // started with.
        server.Stop();
        Environment.SetEnvironmentVariable(HostMap.Setting, hosts);
    }

    /// <summary>
    /// Makes a folder with a random name under the temp path. The tests that use it delete it
    /// recursively when they finish.
    /// </summary>
    private static string TempFolder()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    }

    [Fact]
    public void CheckForUpdatesFindsNoneForThisVersionAndFetchesAndStartsANewerOne()
    {
        // The downloaded copy is expected in the temp folder under the update's own file name (see
        // downloaded). A random name keeps it from meeting a file left there by another run.
        string name = Path.GetRandomFileName() + ".exe";
        // The update is kept in a folder of its own, so its path differs from the downloaded
        // copy's although the names match. The byte comparison below then compares two separate
        // files.
        server.UpdateFile = Path.Combine(TempFolder(), name);
        // The newer version: a program that leaves a file beside itself when it runs.
        CompilerParameters build = new CompilerParameters();
        build.GenerateExecutable = true;
        build.OutputAssembly = server.UpdateFile;
        // The build must succeed. When it runs, the built program writes "<its own path>.ran",
        // which shows that the download was started and not only saved.
        Assert.Empty(new CSharpCodeProvider().CompileAssemblyFromSource(build, "class U { static void Main() { System.IO.File.WriteAllText(typeof(U).Assembly.Location + \".ran\", \"\"); } }").Errors);
        string downloaded = Path.Combine(Path.GetTempPath(), name);
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            // The first check runs against the server's default version. Waiting for the command
            // to be enabled again lets the check end before its status is read.
            window.Click(form.cmdCheckUpdates);
            window.Wait(() => form.cmdCheckUpdates.Enabled);
            Assert.Equal(ResourceStringLoader.GetString(-1425458533), form.StatusPanel.Text);

            // A version of 99.0 is taken as newer, so the second check downloads the file and
            // starts it. The ".ran" marker is the last thing to appear, so the test waits for it.
            server.UpdateVersion = "99.0";
            window.Click(form.cmdCheckUpdates);
            window.Wait(() => File.Exists(downloaded + ".ran"));
            Assert.Equal(File.ReadAllBytes(server.UpdateFile), File.ReadAllBytes(downloaded));
            // The progress bar's maximum is the download's length in bytes, and the bar ends full.
            Assert.Equal(new FileInfo(downloaded).Length, form.ProgressBar1.Maximum);
            Assert.Equal(form.ProgressBar1.Maximum, form.ProgressBar1.Value);
            Assert.Equal(ResourceStringLoader.GetString(-1425458630), form.StatusPanel.Text);
            Assert.True(form.cmdCheckUpdates.Enabled);
        }
        // Cleanup comes after the using block, once the window is closed. Only the update's folder
        // is deleted recursively.
        File.Delete(downloaded);
        File.Delete(downloaded + ".ran");
        Directory.Delete(Path.GetDirectoryName(server.UpdateFile), true);
    }

    /// <summary>
    /// Opens the main window as Program.Main does, in its message loop, answering the messages it
    /// shows; true when the program ends with one, false when the window is still open after five
    /// seconds.
    /// </summary>
    private static bool Ends()
    {
        // Keeps Program.Main's order: the trial check first, then the form, then the message loop.
        Assert.True(MainWindow.CheckTrial());
        MainForm form = new MainForm();
        Program.MainWindow = form;
        // open is set only when the five-second timer has to close the form itself, that is, when
        // the program did not end on its own.
        bool open = false;
        System.Windows.Forms.Timer close = new System.Windows.Forms.Timer();
        close.Interval = 5000;
        close.Tick += delegate
        {
            open = true;
            form.Close();
        };
        close.Start();
        // Application.Run blocks until the form closes. Meanwhile Answer's timer answers OK to
        // each modal box and counts it.
        int shown = MainWindow.Answer(DialogResult.OK, () => Application.Run(form));
        close.Dispose();
        // A wrong date gives one box, answered, and then the end: shown 1, open false, so true. A
        // good date gives no box and the timer closes the form: shown 0, open true, so false.
        return shown == 1 && !open;
    }

    [Fact]
    public void StartGoesOnWithTheServerDateAndEndsWhenItIsAWeekOffOrMissing()
    {
        Assert.False(Ends());
        server.DateOffsetDays = 7;
        Assert.True(Ends());
        server.Stop();
        Assert.True(Ends());
    }

    /// <summary>
    /// Screen coordinates, the same space as the Bounds of the frame's sides, which are top-level
    /// forms.
    /// </summary>
    private static Rectangle OnScreen(Control control)
    {
        return new Rectangle(control.PointToScreen(Point.Empty), control.Size);
    }

    /// <summary>
    /// The rectangle the tutorial's frame goes around.
    /// </summary>
    private static Rectangle Framed(ConfigStore tutorial)
    {
        // Reads the tutorial's private field frame by reflection: an array of forms that make up
        // the sides of the frame.
        Form[] frame = (Form[])MainWindow.Field(tutorial, "frame");
        Assert.All(frame, side => Assert.True(side.Visible));
        // Joins the first two sides and shrinks the result by 3 on every edge. Sides whose union
        // is (97,97,306,206) give (100,100,300,200), which must equal the framed control's
        // rectangle.
        return Rectangle.Inflate(Rectangle.Union(frame[0].Bounds, frame[1].Bounds), -3, -3);
    }

    [Fact]
    public void TutorialLinksFrameEachStepAndMoveOnWhenItsEventComes()
    {
        // GetTempFileName creates the empty file that is opened later as the response file.
        string file = Path.GetTempFileName();
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdLink1);
            ConfigStore tutorial = Program.TutorialWindow;
            Assert.True(tutorial.Visible);
            Assert.Equal(OnScreen(form.MainToolbar), Framed(tutorial));
            // New completes the first step, and the next step frames the tab control. After that,
            // an Add on the conditions page does not end the tutorial, but an Add on the bots page
            // does.
            window.Click(form.cmdNuevo);
            Assert.Equal(OnScreen(form.MainTabControl), Framed(tutorial));
            window.Click(form.cmdShowConditionsPage);
            window.Click(form.cmdAdd);
            Assert.False(tutorial.IsDisposed);
            window.Click(form.cmdShowBotsPage);
            window.Click(form.cmdAdd);
            Assert.True(tutorial.IsDisposed);
            Assert.Null(Program.TutorialWindow);

            // Colouring goes off before the file is opened, so the editor shows the script text.
            window.PlainScript();
            form.OpenResponseFile(file);
            window.Click(form.cmdLink2);
            window.Click(form.cmdAdd);
            Assert.Equal(OnScreen(form.MainToolbar), Framed(Program.TutorialWindow));
            // Without a hidden extension Save writes nothing, so the step waits until the document
            // counts as unchanged, as it does once discarded.
            window.Click(form.cmdGuardar);
            Assert.NotNull(Program.TutorialWindow);
            // New asks whether to save the changes. No discards them, the document counts as
            // unchanged, and the waiting step ends the tutorial.
            MainWindow.Answer(DialogResult.No, () => window.Click(form.cmdNuevo));
            Assert.Null(Program.TutorialWindow);

            // The third tutorial frames the main tabs and ends once the code tab is shown.
            window.Click(form.cmdLink3);
            Assert.Equal(OnScreen(form.MainTabs), Framed(Program.TutorialWindow));
            window.Click(form.cmdShowCodeTab);
            Assert.Null(Program.TutorialWindow);
        }
        File.Delete(file);
    }

    [Fact]
    public void ATutorialStepWaitingForAChangedDocumentHearsOfIt()
    {
        using (MainWindow window = new MainWindow())
        {
            List<object> heard = new List<object>();
            // Add marks the document as changed exactly once. A second notice, or a false, would
            // fail the equality below.
            window.Form.AddDirtyChanged(heard.Add);
            window.Click(window.Form.cmdAdd);
            Assert.Equal(new object[] { true }, heard);
        }
    }

    [Fact]
    public void HelpSupportAndTheWebsiteOpenInTheBrowser()
    {
        // A browser that notes the addresses it is given.
        string folder = TempFolder();
        string opened = Path.Combine(folder, "opened");
        // The script appends its first argument, one line for each address it is asked to open.
        File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
        // The script must be executable before any click. WaitForExit ensures chmod has finished.
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        // Putting the folder first on PATH makes the script the xdg-open that is found.
        Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
        try
        {
            using (MainWindow window = new MainWindow())
            {
                window.Click(window.Form.cmdHelpContents);
                window.Click(window.Form.cmdSupport);
                window.Click(window.Form.cmdUpdateWebsite);
                // Three lines, one for each command. They may arrive in any order, so the
                // assertion below sorts them.
                window.Wait(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
            }
        }
        finally
        {
            // PATH is restored even when a click or the wait throws.
            Environment.SetEnvironmentVariable("PATH", path);
        }
        string site = "http://127.0.0.1:" + server.WebPort + "/pikabot/";
        // Sorted, the bare site comes first because it is a prefix of the other two, then help/,
        // then support/.
        Assert.Equal(new[] { site, site + "help/", site + "support/" }, File.ReadAllLines(opened).OrderBy(line => line));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void AboutShowsAMessageTheSkinMenuMarksItsDefaultAndF10GoesToTheList()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            // About shows exactly one message box.
            Assert.Equal(1, MainWindow.Answer(DialogResult.OK, () => window.Click(form.cmdAcercaDe)));
            // The skins' folder is a hidden string, so the menu has its default entry only.
            Assert.Single(form.cmdViewOptions.Commands);
            window.Click(form.cmdViewOptions.Commands[0]);
            Assert.True(form.cmdViewOptions.Commands[0].Checked);
            // The code tab is selected first, so F10's switch back to the responses tab can be
            // seen.
            window.Click(form.cmdShowCodeTab);
            window.Key(Keys.F10);
            Assert.Same(form.ResponsesTab, form.MainTabs.SelectedTab);
            Assert.True(form.ResponseList.Focused);
        }
    }

    [Fact]
    public void BothTogglesKeepTheirStateAcrossARestart()
    {
        // The first states are kept so the second window can check that each one flipped, then
        // flip it back for later tests.
        bool highlighting, startup;
        using (MainWindow window = new MainWindow())
        {
            highlighting = window.Form.highlightingCommand.Checked;
            startup = window.Form.cmdStartupOption.Checked;
            window.Click(window.Form.highlightingCommand);
            window.Click(window.Form.cmdStartupOption);
        }
        // A new window reads the stored settings, so each toggle now shows the opposite of its
        // first state.
        using (MainWindow window = new MainWindow())
        {
            Assert.Equal(!highlighting, window.Form.highlightingCommand.Checked);
            Assert.Equal(!startup, window.Form.cmdStartupOption.Checked);
            window.Click(window.Form.highlightingCommand);
            window.Click(window.Form.cmdStartupOption);
        }
    }

    [Fact]
    public void LoadResponsesRunsOnItsThreadAndEndsWithItsStatus()
    {
        // Its folder and files are hidden strings: their placeholders name places in the current
        // folder, and the index's address is no address, so the download fails.
        string folder = Environment.CurrentDirectory;
        // The current folder moves to a fresh temp folder, so whatever the load writes there is
        // deleted afterwards.
        string temp = TempFolder();
        Environment.CurrentDirectory = temp;
        try
        {
            using (MainWindow window = new MainWindow())
            {
                MainForm form = window.Form;
                window.Click(form.cmdLoadResponses);
                // Reads the private field workerThread by reflection right after the click, which
                // starts the load.
                Thread worker = (Thread)MainWindow.Field(form, "workerThread");
                window.Wait(() => !worker.IsAlive);
                Assert.Equal(ResourceStringLoader.GetString(-1425459164), form.StatusPanel.Text);
                // Once the load ends, the tabs, toolbar and menu are enabled again.
                Assert.True(form.MainTabs.Enabled && form.MainToolbar.Enabled && form.mainMenu.Enabled);
            }
        }
        finally
        {
            // The current folder is put back before the temp folder is deleted, so the folder
            // being deleted is no longer current.
            Environment.CurrentDirectory = folder;
            Directory.Delete(temp, true);
        }
    }
}
