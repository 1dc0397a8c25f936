/*
 * The six lists of the Responses tab and their editors: adding, renaming, commenting, copying,
 * moving and deleting items on every page, the rename checks, changing a condition's type, the
 * choices a new item adds, jumping to a named item, the Edit menu on a text box, and the
 * formatted-text box's font boxes and shortcuts.
 */
using System;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions.botgroup;
using Xunit;

/// <summary>
/// Exercises the six pages of the Responses tab, each backed by one Responses collection in
/// MainForm, by clicking commands, setting editor text boxes and calling private handlers by name
/// through MainWindow. Setting a page's name box renames the selected item and its list entry at
/// once, and the tests rely on that instead of simulating keys. The script text and the lists stay
/// in step: removals show up in the editor, and a script put in with SetText is compiled by
/// starting the bot worker and waiting for the triggers. The last test builds a RichTextEditor on
/// its own form.
/// </summary>
[Collection("UI")]
public class ListTests
{
    /// <summary>
    /// The page numbers follow the order of the pages and collections arrays in the first test:
    /// conditions, effects, variables, triggers, bots, bot groups. The variables page's box is
    /// reached through its private field.
    /// </summary>
    private static TextBox NameBox(MainForm form, int page)
    {
        switch (page)
        {
            case 0: return form.ConditionsView.NameBox;
            case 1: return form.EffectsView.NameBox;
            case 2: return (TextBox)MainWindow.Field(form.VariablesView, "_eleName");
            case 3: return form.TriggersView.NameBox;
            case 4: return form.BotsView.NameBox;
            default: return form.BotGroupsView.nameTextBox;
        }
    }

    [Fact]
    public void EveryPageAddsRenamesCommentsCopiesMovesAndDeletes()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.PlainScript();
            // Both arrays are indexed by the same page number, so their order must match NameBox.
            NCommand[] pages = { form.cmdShowConditionsPage, form.cmdShowEffectsPage, form.cmdShowVariablesPage, form.cmdShowTriggersPage, form.cmdShowBotsPage, form.cmdShowBotGroupsPage };
            Responses[] collections = { form.Conditions, form.Effects, form.Variables, form.triggers, form.Bots, form.botGroups };
            for (int page = 0; page < 6; page++)
            {
                Responses items = collections[page];
                window.Click(pages[page]);
                window.Click(form.cmdAdd);
                window.Click(form.cmdAdd);
                // Two adds give two items with different default names.
                Assert.Equal(2, items.Count);
                Assert.NotEqual(items[0].Name, items[1].Name);

                // The second Add left the new item selected, so the rename lands on items[1] and
                // on its list row.
                NameBox(form, page).Text = "Renamed " + page;
                Assert.Equal("Renamed " + page, items[1].Name);
                Assert.Equal("Renamed " + page, form.ResponseList.Items[1].Text);
                // txtLog edits the comments of the selected item.
                form.txtLog.Text = "A note";
                Assert.Equal("A note", items[1].Comments);

                // The copy is added at index 2 with the same type and comments, and it becomes the
                // selection.
                window.Click(form.cmdCopyItem);
                Assert.Equal(3, items.Count);
                Assert.Equal(items[1].GetType(), items[2].GetType());
                Assert.Equal("A note", items[2].Comments);

                // The copy goes up one, then to the top; the renamed item to the bottom.
                form.MoveUpButton.PerformClick();
                // Trace of the moves: [a, R, copy] becomes [a, copy, R] after Up and [copy, a, R]
                // after Top; R at index 2 is already last, so Bottom keeps it there.
                Assert.Equal(1, form.ResponseList.SelectedIndex);
                form.MoveToTopButton.PerformClick();
                Assert.Equal(0, form.ResponseList.SelectedIndex);
                form.ResponseList.SelectedIndex = 2;
                form.MoveToBottomButton.PerformClick();
                Assert.Equal("Renamed " + page, items[2].Name);

                // Remove deletes the selected item R, so its name leaves the script while the copy
                // at index 0 stays.
                window.Click(form.cmdRemove);
                Assert.Equal(2, items.Count);
                Assert.DoesNotContain("Renamed " + page, form.ScriptEditor.GetText());
                Assert.Contains(items[0].Name, form.ScriptEditor.GetText());
                Assert.True(form.cmdGuardar.Enabled);
            }
        }
    }

    [Fact]
    public void EmptyAndRepeatedNamesAreRefused()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdShowTriggersPage);
            window.Click(form.cmdAdd);
            window.Click(form.cmdAdd);
            string name = form.triggers[1].Name;
            // An empty name is refused without a message: both the item and the box go back to the
            // old name.
            form.TriggersView.NameBox.Text = string.Empty;
            Assert.Equal(name, form.triggers[1].Name);
            Assert.Equal(name, form.TriggersView.NameBox.Text);
            // A name already used by the other trigger brings up one message box and changes
            // nothing.
            Assert.Equal(1, MainWindow.Answer(DialogResult.OK, () => form.TriggersView.NameBox.Text = form.triggers[0].Name));
            Assert.Equal(name, form.triggers[1].Name);
        }
    }

    [Fact]
    public void BotsBeyondTheEditionsLimitAreRefused()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            // Under the free edition two bots are allowed: Add and then Copy reach the limit.
            telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition = EditionCatalog.FreeEdition;
            window.Click(form.cmdShowBotsPage);
            window.Click(form.cmdAdd);
            window.Click(form.cmdCopyItem);
            // A third Add is refused with one message; the Copy after it adds nothing either, so
            // the count stays at 2.
            Assert.Equal(1, MainWindow.Answer(DialogResult.OK, () => window.Click(form.cmdAdd)));
            window.Click(form.cmdCopyItem);
            Assert.Equal(2, form.Bots.Count);
        }
    }

    [Fact]
    public void MoveButtonsStopAtTheEndsOfTheList()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdShowVariablesPage);
            window.Click(form.cmdAdd);
            window.Click(form.cmdAdd);
            // With two items, the first can't move up or to the top and the last can't move down
            // or to the bottom.
            form.ResponseList.SelectedIndex = 0;
            Assert.False(form.MoveUpButton.Enabled);
            Assert.False(form.MoveToTopButton.Enabled);
            Assert.True(form.MoveDownButton.Enabled);
            form.ResponseList.SelectedIndex = 1;
            Assert.False(form.MoveDownButton.Enabled);
            Assert.False(form.MoveToBottomButton.Enabled);
            Assert.True(form.MoveUpButton.Enabled);
        }
    }

    [Fact]
    public void DeletingAnItemRemovesItsUses()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.PlainScript();
            // The group is used by the condition and the condition by the trigger, so deleting
            // each one has something to remove.
            form.ScriptEditor.SetText(@"bot ""Pika"" [ username ""pika"", password """", primary """", secondary """" ]
botgroup ""Greeters"" [ ""Pika"" ]
condition ""In group"" = BotInGroup [ ""Bot"" Equal ""Greeters"" ]
trigger ""Greet"" = on [ conditions [ ""In group"" ] effects [ ] ]
");
            // Starting the bot worker compiles the text that was set; the lists are filled once
            // the trigger appears.
            window.Call("StartBotWorker", null, EventArgs.Empty);
            window.Wait(() => form.triggers.Count == 1);

            window.Click(form.cmdShowBotGroupsPage);
            form.ResponseList.SelectedIndex = 0;
            window.Click(form.cmdRemove);
            // Deleting the group clears the condition's chosen value and removes it from its
            // choices.
            Assert.Null(((BotGroupCondition)form.Conditions[0]).Parameters[0].Value);
            Assert.Empty(((BotGroupCondition)form.Conditions[0]).Parameters[0].Values);

            window.Click(form.cmdShowConditionsPage);
            form.ResponseList.SelectedIndex = 0;
            window.Click(form.cmdRemove);
            // Deleting the condition drops the trigger's statement that used it.
            Assert.Empty(((Trigger)form.triggers[0]).ConStatements);
            // What is left is a script that compiles again.
            Assert.Null(Responses.Load(null, form.ScriptEditor.GetText(), new ResponseInfo(), Responses.ResponseFileFormat.Client, null));
        }
    }

    [Fact]
    public void ConditionsChangeTypeGainNewChoicesAndJumpToWhatTheyName()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdShowTriggersPage);
            window.Click(form.cmdAdd);
            window.Click(form.cmdShowConditionsPage);
            window.Click(form.cmdAdd);
            Response first = form.Conditions[0];
            ComboBox choice = form.TriggersView.ConditionChoice;
            // The new condition appears in the trigger editor's choice box as the second entry,
            // index 1.
            Assert.Equal(first.Name, choice.GetItemText(choice.Items[1]));
            form.TriggersView.SetResponse(form.triggers[0]);
            ((Trigger)form.triggers[0]).ConStatements.Add(new Trigger.ConditionStatement((telvevik.pikabot.botengine.conditions.Condition)first));

            // The condition editor's context menu has one command per condition type, found here
            // by its friendly text.
            NCommandCollection types = ((NContextMenu)MainWindow.Field(form.ConditionsView, "ContextMenus")).Commands;
            NCommand inGroup = null;
            foreach (NCommand command in types)
            {
                if (command.Properties.Text == FriendlyNameManager.GetFriendlyText(typeof(BotGroupCondition)))
                {
                    inGroup = command;
                }
            }
            // A menu text that names no condition type is refused and changes nothing.
            NCommand unknown = new NCommand();
            unknown.Properties.Text = "No such condition";
            // The unknown type brings up one message box, and both the trigger and the editor
            // still hold the original object.
            Assert.Equal(1, MainWindow.Answer(DialogResult.OK, () => MainWindow.Call(form.ConditionsView, "_ChangeResponseType", unknown, null)));
            Assert.Same(first, ((Trigger)form.triggers[0]).ConStatements[0].Condition);
            Assert.Same(first, form.ConditionsView.GetResponse());
            // Changing the type replaces the object but keeps its name, and the trigger's
            // statement is pointed at the replacement.
            MainWindow.Call(form.ConditionsView, "_ChangeResponseType", inGroup, null);
            Assert.IsType<BotGroupCondition>(form.Conditions[0]);
            Assert.Equal(first.Name, form.Conditions[0].Name);
            Assert.Same(form.Conditions[0], ((Trigger)form.triggers[0]).ConStatements[0].Condition);

            window.Click(form.cmdShowBotGroupsPage);
            window.Click(form.cmdAdd);
            window.Click(form.cmdAdd);
            // Groups added later become choices of the existing group condition.
            Assert.Contains(form.botGroups[1], ((BotGroupCondition)form.Conditions[0]).Parameters[0].Values);

            window.Click(form.cmdShowConditionsPage);
            // Naming a bot group jumps to the bot groups tab and selects that group, which is at
            // index 1.
            window.Call("OnUpdateObjectSelection", form.ConditionsView, ResponseType.BotGroup, 0, form.botGroups[1].Name);
            Assert.Same(form.BotGroupsPage, form.MainTabControl.SelectedTab);
            Assert.Equal(1, form.ResponseList.SelectedIndex);
        }
    }

    [Fact]
    public void EditCommandsWorkOnTheFocusedTextBox()
    {
        using (MainWindow window = new MainWindow())
        {
            MainForm form = window.Form;
            window.Click(form.cmdShowBotsPage);
            window.Click(form.cmdAdd);
            TextBox box = form.BotsView.UsernameBox;
            box.Focus();
            box.Text = "pika";
            window.Click(form.cmdSelectAll);
            // Select all works on the focused box and covers the four letters of "pika".
            Assert.Equal(4, box.SelectionLength);
            window.Click(form.Cut);
            Assert.Equal(string.Empty, box.Text);
            window.Click(form.cmdPaste);
            window.Click(form.cmdPaste);
            // The cut text stays on the clipboard, so pasting twice gives "pikapika", and the
            // bot's Username follows the box.
            Assert.Equal("pikapika", box.Text);
            Assert.Equal("pikapika", ((Bot)form.Bots[0]).Username);
        }
    }

    [Fact]
    public void FormattedTextKeepsItsFontWhenSelectedAndCtrlBTogglesBold()
    {
        using (Form host = new Form())
        {
            RichTextEditor editor = new RichTextEditor();
            host.Controls.Add(editor);
            // Showing the host form gives the editor and its inner box a window to work in.
            host.Show();
            RichTextBox box = (RichTextBox)MainWindow.Field(editor, "editorText");
            box.Text = "one two";
            // Pasted text in another family, at a size the size box doesn't list.
            box.Select(4, 3);
            box.SelectionFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 40);
            box.Select(0, 3);
            box.Select(4, 3);
            // Selecting other text and then coming back must not apply the size box's value; the
            // unlisted size 40 stays.
            Assert.Equal(40, box.SelectionFont.Size);

            // Ctrl+B on text that the bold button, following the selection, shows bold.
            KeyEventArgs ctrlB = new KeyEventArgs(Keys.Control | Keys.B);
            box.Select(0, 3);
            MainWindow.Call(editor, "editorText_KeyDown", box, ctrlB);
            // Moving the selection away and back refreshes the bold button from the selection. The
            // second Ctrl+B then removes bold.
            box.Select(4, 3);
            box.Select(0, 3);
            Assert.True(box.SelectionFont.Bold);
            MainWindow.Call(editor, "editorText_KeyDown", box, ctrlB);
            Assert.False(box.SelectionFont.Bold);
        }
    }
}
