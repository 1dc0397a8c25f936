/*
 * The program's main window for the tests, opened as Program.Main opens it once the trial check
 * has passed, and driven as a user drives it: its commands clicked through their menu items, keys
 * pressed, its message boxes answered.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik.Evaluation;
using telvevik.evaluation;
using telvevik.net;
using Xunit;
using YahooStandIn;

// The windows share one message queue, so the tests that open them run alone.
[CollectionDefinition("UI", DisableParallelization = true)]
public class UiCollection
{
}

internal sealed class MainWindow : IDisposable
{
    public readonly MainForm Form;
    private readonly SynchronizationContext context = SynchronizationContext.Current;
    private static YahooServer dateServer;

    public MainWindow()
    {
        // The window asks the server's date when it opens and ends the program when no date
        // comes: a test that points the network nowhere gets a stand-in answering the real date.
        if (Environment.GetEnvironmentVariable(HostMap.Setting) == null)
        {
            if (dateServer == null)
            {
                dateServer = new YahooServer(new string[0], 1);
                dateServer.Start(0, 0);
            }
            Environment.SetEnvironmentVariable(HostMap.Setting, dateServer.HostSetting);
        }
        // The tests run on changing threads, while Mono ties its Windows Forms context to the
        // first; work posted back (a finished compile) goes to the thread pool instead.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
        Assert.True(CheckTrial());
        Form = new MainForm();
        Program.MainWindow = Form;
        Form.Show();
        Application.DoEvents();
    }

    public void Dispose()
    {
        Form.Dispose();
        SynchronizationContext.SetSynchronizationContext(context);
    }

    /// <summary>
    /// Program.Main's splash and trial check.
    /// </summary>
    public static bool CheckTrial()
    {
        Program.SplashWindow = new NLayeredWindow();
        Program.SplashWindow.BackgroundImage = ImageResources.GetSplashScreen();
        AppSettings.LoadSettings();
        Edition[] editions = { EditionCatalog.FreeEdition, EditionCatalog.BasicEdition, EditionCatalog.ProEdition, EditionCatalog.EnterpriseEdition, EditionCatalog.TrialEdition };
        Trial t = new Trial(editions, 30, ResourceStringLoader.GetString(-1425430241), new DateTime(2010, 1, 1), EditionCatalog.TrialEdition);
        TrialManager.Default = new TrialManager(Program.SplashWindow, t);
        return TrialManager.Default.CheckRegistration();
    }

    /// <summary>
    /// Switches the script editor's colouring off, as a user does from the View menu: its RTF
    /// template is a hidden string, whose placeholder would take the place of the script.
    /// </summary>
    public void PlainScript()
    {
        if (Form.highlightingCommand.Checked)
        {
            Click(Form.highlightingCommand);
        }
    }

    /// <summary>
    /// Clicks the command's item in the menu bar or the toolbar.
    /// </summary>
    public void Click(NCommand command)
    {
        ToolStripItem item = Find(Form.mainMenu.Items, command) ?? Find(Form.MainToolbar.Items, command);
        item.PerformClick();
        Application.DoEvents();
    }

    private static ToolStripItem Find(ToolStripItemCollection items, NCommand command)
    {
        foreach (ToolStripItem item in items)
        {
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (item.Tag == command && !(item is ToolStripSeparator))
            {
                return item;
            }
            ToolStripItem inner = menuItem == null ? null : Find(menuItem.DropDownItems, command);
            if (inner != null)
            {
                return inner;
            }
        }
        return null;
    }

    /// <summary>
    /// Points at the command's menu item and away again.
    /// </summary>
    public void Hover(NCommand command, bool enter)
    {
        ToolStripItem item = Find(Form.mainMenu.Items, command);
        Call(item, enter ? "OnMouseEnter" : "OnMouseLeave", EventArgs.Empty);
    }

    /// <summary>
    /// A key pressed and let go in the window.
    /// </summary>
    public void Key(Keys key)
    {
        Call(Form, "OnKeyUp", new KeyEventArgs(key));
        Application.DoEvents();
    }

    /// <summary>
    /// Pumps the window's messages until done holds, for at most ten seconds.
    /// </summary>
    public void Wait(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        do
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        while (!done() && DateTime.Now < end);
        Application.DoEvents();
    }

    public static object Field(object target, string name)
    {
        return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>
    /// Calls a method of the window by name, as an event of one of its controls would.
    /// </summary>
    public object Call(string method, params object[] args)
    {
        return Call(Form, method, args);
    }

    public static object Call(object target, string method, params object[] args)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            foreach (MethodInfo info in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
            {
                if (info.Name == method && info.GetParameters().Length == args.Length)
                {
                    return info.Invoke(target, args);
                }
            }
        }
        throw new MissingMethodException(target.GetType().Name, method);
    }

    /// <summary>
    /// Runs action, answering the message boxes it shows with answer, and returns how many it
    /// showed.
    /// </summary>
    public static int Answer(DialogResult answer, Action action)
    {
        int shown = 0;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                {
                    // A file dialog takes its file name from its own OK button.
                    if (answer == DialogResult.OK && form.AcceptButton != null)
                    {
                        form.AcceptButton.PerformClick();
                    }
                    form.DialogResult = answer;
                    shown++;
                    break;
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return shown;
    }
}
