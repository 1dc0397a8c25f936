/*
 * Script files from the main window: a new document, the script typed in the Code tab, opening and
 * reloading a file, the unsaved-changes question, importing bots, and the edition's limits on open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using telvevik.Evaluation;
using telvevik.pikabot.botengine;
using Xunit;

/// <summary>
/// Drives a MainWindow through document handling and checks the parsed lists, the error list and
/// whether Save is enabled. Each test builds a window, acts through MainForm commands, the script
/// editor or OpenResponseFile, and disposes the window. Typed text reaches the lists only after the
/// compile that follows a pause, so Type and Compiled wait for it before any assertion. Tests that
/// read from disk write a temporary file first and delete it after the window is gone. Being in the
/// "UI" collection keeps xUnit from running these tests at the same time as other classes in that
/// collection.
/// </summary>
[Collection("UI")]
public class FileTests
{
    /// <summary>
    /// Holds one global text variable, one bot, a group naming it, a commented condition, one
    /// message effect and the trigger "Greet" joining them. The tests count on exactly one of each,
    /// and on the comment line becoming the condition's Comments.
    /// </summary>
    private const string Script = @"Text ""Greeting"" = ""hello"" Global;
bot ""Bot 1"" [ username ""pika"", password ""ppw"", primary """", secondary """" ]
botgroup ""Greeters"" [ ""Bot 1"" ]
// Someone says hi
condition ""Hi"" = BotEvent [ ""Chat message"" Contains ""hi"" ]
effect ""Answer"" = Message [ ""Say"" ""%Greeting%"", ""To"" """" ]
trigger ""Greet"" = on [
    conditions [ ""Hi"" ]
    effects [ ""Answer"" 1 ]
]
";

    /// <summary>
    /// Types text into the script editor and waits for the compile that follows a pause; Compiled
    /// waits for it alone.
    /// </summary>
    private static void Type(MainWindow window, string text)
    {
        // Setting the inner box's Text is what starts the delayed compile that Compiled then waits
        // for.
        RichTextBox box = (RichTextBox)MainWindow.Field(window.Form.ScriptEditor, "rtfBox");
        box.Text = text;
        Compiled(window);
    }

    private static void Compiled(MainWindow window)
    {
        // The compile is over only once the refresh timer has stopped and the bot worker is idle;
        // waiting on either one alone could let an assertion run in between.
        window.Wait(() => !window.Form.refreshTimer.Enabled && !window.Form.botWorker.IsBusy);
    }

    [Fact]
    public void NewDocumentTakesATypedScriptAndShowsItsMistakes()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.PlainScript();
            window.Click(form.cmdNuevo);
            Assert.Equal(string.Empty, form.ScriptEditor.GetText());
            Assert.Empty(form.Conditions);

            Type(window, Script);
            Assert.Single(form.Conditions);
            Assert.Single(form.Bots);
            Assert.Equal("Someone says hi", form.Conditions[0].Comments);
            Assert.Equal(1, form.ResponseList.Items.Count);
            Assert.True(form.cmdGuardar.Enabled);

            // The added trigger names a condition that doesn't exist, which gives one error. Its
            // third column reads 11 because Script fills ten lines and ends in a line break.
            Type(window, Script + "trigger \"Broken\" = on [ conditions [ \"Nothing\" ] ]\n");
            Assert.Single(form.ErrorListView.Items);
            Assert.Equal("11", form.ErrorListView.Items[0].SubItems[2].Text);
            // While the script has errors the container holding the lists is disabled, and
            // recompiling the clean script enables it again.
            Assert.False(form.MainSplitContainer.Enabled);
            Type(window, Script);
            Assert.True(form.MainSplitContainer.Enabled);

            // Cut from the Code tab empties the lists; Undo brings the script and its lists back.
            window.Click(form.cmdShowCodeTab);
            ((Control)MainWindow.Field(form.ScriptEditor, "rtfBox")).Focus();
            // Select all and Cut act on the focused editor box, so the whole script is removed.
            window.Click(form.cmdSelectAll);
            window.Click(form.Cut);
            Compiled(window);
            Assert.Empty(form.Conditions);
            window.Click(form.cmdDeshacer);
            Compiled(window);
            Assert.Single(form.Conditions);
        }
    }

    [Fact]
    public void OpenReadsAScriptAndReloadReadsItAgain()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, Script);
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.PlainScript();
            form.OpenResponseFile(file);
            Assert.Equal(Script, form.ScriptEditor.GetText());
            Assert.Equal("Greet", form.triggers[0].Name);
            // After a file is opened, Refresh is enabled so that the same file can be read again.
            Assert.True(form.cmdRefresh.Enabled);

            // Only the trigger's name changes: in "Greeting" the letters after "Greet" aren't
            // followed by a quote.
            File.WriteAllText(file, Script.Replace("Greet\"", "Welcome\""));
            window.Click(form.cmdRefresh);
            Assert.Equal("Welcome", form.triggers[0].Name);

            // Save goes to the file opened; its extension is none of the hidden ones, so nothing
            // is written and the document stays unsaved.
            window.Click(form.cmdAdd);
            Assert.True(form.cmdGuardar.Enabled);
            window.Click(form.cmdGuardar);
            Assert.True(form.cmdGuardar.Enabled);
            // The failed save leaves the document pointed at the file that was opened.
            Assert.Equal(file, AppSettings.FileName);
        }
        File.Delete(file);
    }

    [Fact]
    public void UnsavedChangesAreAskedAboutBeforeTheyAreLost()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdAdd);
            // Answer replies to every message box the action raises and returns how many appeared.
            // Cancel keeps the condition added above.
            Assert.Equal(1, MainWindow.Answer(DialogResult.Cancel, () => window.Click(form.cmdNuevo)));
            Assert.Single(form.Conditions);
            // Yes, then a save that writes nothing: the document stays.
            MainWindow.Answer(DialogResult.Yes, () => window.Click(form.cmdNuevo));
            Assert.Single(form.Conditions);
            // No discards the changes: the lists empty and Save turns off.
            Assert.Equal(1, MainWindow.Answer(DialogResult.No, () => window.Click(form.cmdNuevo)));
            Assert.Empty(form.Conditions);
            Assert.False(form.cmdGuardar.Enabled);
            // Nothing to lose: nothing is asked.
            Assert.Equal(0, MainWindow.Answer(DialogResult.Cancel, () => window.Click(form.cmdNuevo)));
        }
    }

    [Fact]
    public void ImportReadsTheBotsOfAYrbFileMarkedUnsaved()
    {
        string file = Path.GetTempFileName();
        // With one username:password pair per line, the blank line yields no bot, so the second
        // bot is "chu".
        File.WriteAllLines(file, new[] { "pika:ppw", "", "chu:cpw", "pika:again" });
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            form.importFileDialog.FileName = file;
            // A file held open without sharing is reported, and the document stays as it was.
            window.Click(form.cmdAdd);
            // Clearing the modified flag that Add set means any Save state seen later comes from
            // the import alone.
            window.Call("SetModified", false);
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                // Opening the locked file fails; two message boxes are shown, and the form is
                // enabled again afterwards.
                Assert.Equal(2, MainWindow.Answer(DialogResult.OK, () => window.Click(form.cmdImport)));
            }
            Assert.True(form.Enabled);
            Assert.Single(form.Conditions);
            MainWindow.Answer(DialogResult.OK, () => window.Click(form.cmdImport));
            Assert.Equal(new[] { "pika", "chu" }, new[] { ((Bot)form.Bots[0]).Username, ((Bot)form.Bots[1]).Username });
            Assert.Single(form.botGroups);
            // The import leaves the document marked unsaved and writes the new bots into the
            // script text.
            Assert.True(form.cmdGuardar.Enabled);
            Assert.Contains("\"chu\"", form.ScriptEditor.GetText());
        }
        File.Delete(file);
    }

    [Fact]
    public void BelowProNetAndFileEffectsAreDroppedAndBotsTrimmed()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, Script + @"bot ""Bot 2"" [ username ""b2"", password """", primary """", secondary """" ]
bot ""Bot 3"" [ username ""b3"", password """", primary """", secondary """" ]
effect ""Fetch"" = Download [ ""URL"" ""http://example.invalid/"", ""Variable"" ""Greeting"" ]
");
        using (MainWindow window = new MainWindow())
        {
            // The edition is set on TrialManager's default trial, and OpenResponseFile applies its
            // limits while reading.
            Trial trial = TrialManager.Default.trial;
            trial.CurrentEdition = EditionCatalog.FreeEdition;
            window.Form.OpenResponseFile(file);
            // Under the free edition the file's three bots become two, and the Download effect is
            // dropped, which leaves only "Answer".
            Assert.Equal(2, window.Form.Bots.Count);
            Assert.Single(window.Form.Effects);
            Assert.Equal("Answer", window.Form.Effects[0].Name);

            trial.CurrentEdition = EditionCatalog.ProEdition;
            window.Form.OpenResponseFile(file);
            // Under the pro edition the same file keeps all three bots and both effects.
            Assert.Equal(3, window.Form.Bots.Count);
            Assert.Equal(2, window.Form.Effects.Count);
        }
        File.Delete(file);
    }
}
