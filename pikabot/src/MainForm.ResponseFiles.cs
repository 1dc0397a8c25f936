/*
 * Loads and saves response scripts for the main window and keeps the editor UI in step with them.
 * Opening picks a format from the file extension, reads the file as UTF-8 and hands the text to
 * the engine loader. When the loader reports one particular error, it retries through the binary
 * serializer with a password it prompts for. It then drops effects and bots the licence edition
 * does not allow and switches menus and panels according to the result. Saving writes either a
 * password-protected binary stream or the script editor's text, then records the path in settings
 * and the registry. Creation hooks add new bot groups, triggers and variables as choices to
 * matching conditions and effects, edit-menu and tooltip handlers follow the focused control and
 * hovered command, and subscriptions go through synchronized add/remove wrappers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

using telvevik;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions;
using telvevik.pikabot.botengine.effects;
using telvevik.pikabot.botengine.variables;
using telvevik.pikabot.botengine.ResponseFile;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

public sealed partial class MainForm : NForm
{
    #region events

    // event wrappers
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddStateChanged(ActionCallback handler)
    {
        // Each wrapper is marked Synchronized, so it locks on the form instance and concurrent add
        // and remove calls cannot interleave their read-modify-write of the delegate field.
        StateChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveStateChanged(ActionCallback handler)
    {
        StateChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEngineStarted(ActionCallback handler)
    {
        EngineStarted += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEngineStarted(ActionCallback handler)
    {
        EngineStarted -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEngineStopped(ActionCallback handler)
    {
        EngineStopped += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEngineStopped(ActionCallback handler)
    {
        EngineStopped -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponsesLoaded(ActionCallback handler)
    {
        ResponsesLoaded += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponsesLoaded(ActionCallback handler)
    {
        ResponsesLoaded -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponsesCleared(ActionCallback handler)
    {
        ResponsesCleared += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponsesCleared(ActionCallback handler)
    {
        ResponsesCleared -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddConditionsChanged(ActionCallback handler)
    {
        ConditionsChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveConditionsChanged(ActionCallback handler)
    {
        ConditionsChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEffectsChanged(ActionCallback handler)
    {
        ConditionRenamed += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEffectsChanged(ActionCallback handler)
    {
        ConditionRenamed -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddTriggersChanged(ActionCallback handler)
    {
        ConditionEdited += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveTriggersChanged(ActionCallback handler)
    {
        ConditionEdited -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponseAdded(ActionCallback handler)
    {
        ResponseAdded += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponseAdded(ActionCallback handler)
    {
        ResponseAdded -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponseRemoved(ActionCallback handler)
    {
        responseRemovedCallback += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponseRemoved(ActionCallback handler)
    {
        responseRemovedCallback -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddVariableAdded(ActionCallback handler)
    {
        variableAddedCallback += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveVariableAdded(ActionCallback handler)
    {
        variableAddedCallback -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddVariableRemoved(ActionCallback handler)
    {
        // This wrapper subscribes the handler to ResponseRemoved, the event OnResponseRemoved raises
        // with a bot group index and name.
        ResponseRemoved += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveVariableRemoved(ActionCallback handler)
    {
        ResponseRemoved -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddBotAdded(ActionCallback handler)
    {
        VariableRenamed += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveBotAdded(ActionCallback handler)
    {
        VariableRenamed -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddBotGroupChanged(ActionCallback handler)
    {
        TriggerRenamed += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveBotGroupChanged(ActionCallback handler)
    {
        TriggerRenamed -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponseSelected(ActionCallback handler)
    {
        ResponseSelected += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponseSelected(ActionCallback handler)
    {
        ResponseSelected -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponseEdited(ActionCallback handler)
    {
        ResponseEdited += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponseEdited(ActionCallback handler)
    {
        ResponseEdited -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddDirtyChanged(ActionCallback handler)
    {
        // DirtyChanged is raised by OnUpdateDirty(object, bool); AddDescriptionChanged
        // subscribes to it too.
        DirtyChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveDirtyChanged(ActionCallback handler)
    {
        DirtyChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddStatusMessageChanged(ActionCallback handler)
    {
        StatusMessageChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveStatusMessageChanged(ActionCallback handler)
    {
        StatusMessageChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddErrorMessageChanged(ActionCallback handler)
    {
        ErrorMessageChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveErrorMessageChanged(ActionCallback handler)
    {
        ErrorMessageChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddDescriptionChanged(ActionCallback handler)
    {
        DirtyChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveDescriptionChanged(ActionCallback handler)
    {
        DirtyChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddTitleChanged(ActionCallback handler)
    {
        BotGroupRenamed += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveTitleChanged(ActionCallback handler)
    {
        BotGroupRenamed -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddBotGroupAdded(ActionCallback handler)
    {
        BotSelected += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveBotGroupAdded(ActionCallback handler)
    {
        BotSelected -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddFileNameChanged(ActionCallback handler)
    {
        FileNameChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveFileNameChanged(ActionCallback handler)
    {
        FileNameChanged -= handler;
    }

    // event handlers

    private void OnUpdateStatus(
        object sender,
        string s)
    {
        // The null check matters because invoking an event that has no subscribers throws
        // NullReferenceException; the same guard precedes every raise below.
        if (StatusMessageChanged != null)
        {
            StatusMessageChanged(s);
        }
    }
    private void OnUpdateErrorMessage(
        object sender,
        string s)
    {
        if (ErrorMessageChanged != null)
        {
            ErrorMessageChanged(s);
        }
    }
    private void OnUpdateDirty(
        object sender,
        bool is_dirty)
    {
        if (DirtyChanged != null)
        {
            DirtyChanged(is_dirty);
        }
    }
    private void OnItemSelected(
        object sender,
        string s)
    {
        if (BotSelected != null)
        {
            BotSelected(s);
        }
    }
    private void OnItemDeselected(
        object sender,
        string s)
    {
        if (BotDeselected != null)
        {
            BotDeselected(s);
        }
    }

    private void OnResponseAdded(
        object sender,
        int bot_group_index,
        string bot_group_name)
    {
        if (ResponseAdded != null)
        {
            // The group index and name travel as a two-element object array with the index first,
            // so subscribers must unpack it by position.
            ResponseAdded(new object[] { bot_group_index, bot_group_name });
        }
    }
    private void OnResponseRemoved(
        object sender,
        int bot_group_index,
        string bot_group_name)
    {
        if (ResponseRemoved != null)
        {
            // This uses the same index-then-name array layout as OnResponseAdded(object, int,
            // string), so a handler can serve both events.
            ResponseRemoved(new object[] { bot_group_index, bot_group_name });
        }
    }

    private void OnResponseSelected(
        ConditionOwner sender,
        int bot_group_index,
        Response response)
    {
        if (ResponseSelected != null)
        {
            // Only the response's name is forwarded, not the Response object; a null response
            // throws here when Name is read.
            ResponseSelected(new object[] { bot_group_index, response.Name });
        }
    }
    private void OnResponseEdited(
        ConditionOwner sender,
        int bot_group_index,
        Response response)
    {
        if (ResponseEdited != null)
        {
            // This uses the same index-then-name payload as OnResponseSelected(ConditionOwner, int,
            // Response), only on ResponseEdited.
            ResponseEdited(new object[] { bot_group_index, response.Name });
        }
    }

    private void OnUpdateObjectSelection(
        object sender,
        ResponseType response_type,
        int response_index,
        string conditions_path)
    {
        // Each response type selects its tab; an unmatched type leaves the current tab as it is,
        // and the list index below is set regardless.
        switch (response_type)
        {
            case telvevik.pikabot.botengine.ResponseType.Condition:
                MainTabControl.SelectedTab = ConditionsPage;
                break;
            case telvevik.pikabot.botengine.ResponseType.Effect:
                MainTabControl.SelectedTab = EffectsPage;
                break;
            case telvevik.pikabot.botengine.ResponseType.Variable:
                MainTabControl.SelectedTab = VariablesTab;
                break;
            case telvevik.pikabot.botengine.ResponseType.Trigger:
                MainTabControl.SelectedTab = TriggersTab;
                break;
            case telvevik.pikabot.botengine.ResponseType.Bot:
                MainTabControl.SelectedTab = BotsTab;
                break;
            case telvevik.pikabot.botengine.ResponseType.BotGroup:
                MainTabControl.SelectedTab = BotGroupsPage;
                break;
        }
        // The index is the one in the editor's sorted value list, so the row is found by the
        // item's name, given in conditions_path.
        for (int i = 0; i < ResponseList.Items.Count; i++)
        {
            if (ResponseList.Items[i].Text == conditions_path)
            {
                ResponseList.SelectedIndex = i;
            }
        }
    }

    private void UpdateEditMenu(
        object sender,
        EventArgs e)
    {
        // SelectAll, Copy and Cut are switched on whenever this runs, whatever the focused control
        // holds.
        SetCommandEnabled(MenuCommand.SelectAll, true);

        SetCommandEnabled(MenuCommand.Copy, true);
        SetCommandEnabled(MenuCommand.Cut, true);

        // Paste is only ever switched on here, so it keeps its previous state when the clipboard
        // has no text; DisableEditMenu is what turns it off.
        if (System.Windows.Forms.Clipboard.ContainsText())
        {
            SetCommandEnabled(MenuCommand.Paste, true);
        }

        // The direct cast throws InvalidCastException if the handler is wired to a sender that is
        // not a Control.
        System.Windows.Forms.Control c = (System.Windows.Forms.Control)sender;

        // A TextBox match updates only Undo and leaves Redo as it was, while the RichTextBox
        // branch below updates both.
        if (Core.CheckAncestor(c, typeof(System.Windows.Forms.TextBox)))
        {
            System.Windows.Forms.TextBox text_box = (System.Windows.Forms.TextBox)c;

            if (text_box.CanUndo)
            {
                SetCommandEnabled(MenuCommand.Undo, true);
            }
            else
            {
                SetCommandEnabled(MenuCommand.Undo, false);
            }
        }
        else if (Core.CheckAncestor(c, typeof(telvevik.pikabot.controls.RichTextBox)))
        {
            telvevik.pikabot.controls.RichTextBox text_box = (telvevik.pikabot.controls.RichTextBox)c;

            if (text_box.CanUndo)
            {
                SetCommandEnabled(MenuCommand.Undo, true);
            }
            else
            {
                SetCommandEnabled(MenuCommand.Undo, false);
            }
            if (text_box.CanRedo)
            {
                SetCommandEnabled(MenuCommand.Redo, true);
            }
            else
            {
                SetCommandEnabled(MenuCommand.Redo, false);
            }
        }
    }

    /// <summary>
    /// This turns every edit command off, including Paste and Redo, which UpdateEditMenu does not
    /// always reset.
    /// </summary>
    private void DisableEditMenu(
        object sender,
        EventArgs e)
    {
        SetCommandEnabled(MenuCommand.SelectAll, false);

        SetCommandEnabled(MenuCommand.Copy, false);
        SetCommandEnabled(MenuCommand.Cut, false);

        SetCommandEnabled(MenuCommand.Paste, false);

        SetCommandEnabled(MenuCommand.Undo, false);
        SetCommandEnabled(MenuCommand.Redo, false);
    }

    private void OnKeyUp(object sender, KeyEventArgs e)
    {
        // It reads the form's active control rather than sender, so Undo and Redo follow whichever
        // text box has focus after each keystroke.
        System.Windows.Forms.Control c = Core.GetActiveControl(this);
        if (Core.CheckAncestor(c, typeof(System.Windows.Forms.TextBox)))
        {
            System.Windows.Forms.TextBox text_box = (System.Windows.Forms.TextBox)c;

            if (text_box.CanUndo)
            {
                SetCommandEnabled(MenuCommand.Undo, true);
            }
            else
            {
                SetCommandEnabled(MenuCommand.Undo, false);
            }
        }
        else if (Core.CheckAncestor(c, typeof(telvevik.pikabot.controls.RichTextBox)))
        {
            telvevik.pikabot.controls.RichTextBox text_box = (telvevik.pikabot.controls.RichTextBox)c;

            if (text_box.CanUndo)
            {
                SetCommandEnabled(MenuCommand.Undo, true);
            }
            else
            {
                SetCommandEnabled(MenuCommand.Undo, false);
            }
            if (text_box.CanRedo)
            {
                SetCommandEnabled(MenuCommand.Redo, true);
            }
            else
            {
                SetCommandEnabled(MenuCommand.Redo, false);
            }
        }
    }
    #endregion

    #region file functions
    internal void OpenResponseFile(
        string file_name)
    {
        // ToLower makes the match case-insensitive; a name with no extension or an unrecognised
        // one falls to the legacy text format, like the first branch.
        string extension = System.IO.Path.GetExtension(file_name);
        string lower_extension = extension.ToLower();

        if (lower_extension == ResourceStringLoader.GetString(-1425464174))
        {
            LoadFileContents(file_name, Responses.ResponseFileFormat.Legacy);
        }
        else if (lower_extension == ResourceStringLoader.GetString(-1425464162))
        {
            LoadFileContents(file_name, Responses.ResponseFileFormat.Current);
        }
        else
        {
            LoadFileContents(file_name, Responses.ResponseFileFormat.Legacy);
        }
    }

    private bool OpenResponseFile(
        string file_name,
        Responses.ResponseFileFormat file_format)
    {

        // LoadFileContents calls this overload with the UTF-8 decoded file text in file_name, and
        // a null result means the load succeeded.
        CompileError error = telvevik.pikabot.botengine.Responses.Load(
            GetParentWindow(),
            file_name,
            CurrentResponseInfo,
            file_format,
            UiInvoker);

        if (error != null)
        {
            // Only this one error description triggers the password retry; any other error goes on
            // to LoadResponses unchanged.
            if (error.Description == ResourceStringLoader.GetString(-1425464213))
            {
                using (FileNameDialog password_form = new FileNameDialog(
                           ResourceStringLoader.GetString(-1425464253),
                           ResourceStringLoader.GetString(-1425464241),
                           false))
                {
                    // Cancelling still retries the binary load, only with a null password; in both
                    // cases the retry's result replaces the first error.
                    if (password_form.ShowDialog() == DialogResult.Cancel)
                    {
                        telvevik.pikabot.botengine.serialization.PBSRF serializer = new telvevik.pikabot.botengine.serialization.PBSRF(
                            null,
                            CurrentResponseInfo,
                            UiInvoker);

                        error = serializer.Load(
                            GetParentWindow(),
                            file_name,
                            null);
                    }
                    else
                    {
                        string pass_text = password_form.Value;

                        telvevik.pikabot.botengine.serialization.PBSRF serializer = new telvevik.pikabot.botengine.serialization.PBSRF(
                            null,
                            CurrentResponseInfo,
                            UiInvoker);

                        error = serializer.Load(
                            GetParentWindow(),
                            file_name,
                            pass_text);
                    }
                }
            }
        }

        // remove these for the lite edition
        for (int i = 0; i < Effects.Count; i++)
        {
            // The edition check sits inside the loop, so on Pro or higher every effect is kept and
            // the loop only walks the list.
            if (telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition < EditionCatalog.ProEdition)
            {
                if (Core.CheckAncestor(Effects[i], typeof(telvevik.pikabot.botengine.effects.net.NetEffect))
                    || Core.CheckAncestor(Effects[i], typeof(telvevik.pikabot.botengine.effects.file.FileEffect)))
                {
                    Effects.RemoveAt(i);

                    // Stepping i back after RemoveAt makes the loop re-examine the slot the next
                    // effect shifted into. For example, with [A, Net, File, B], removing Net at
                    // index 1 sets i to 0, and the increment brings it back to 1, now File, which
                    // is removed as well.
                    i--;
                }
            }
        }

        // The filtering above and this call run whether or not loading succeeded, so a failed load
        // still has its effects filtered.
        return LoadResponses(error);
    }

    private bool LoadResponses(
        CompileError response_error)
    {

        // Bots are trimmed from the end until the count fits the edition's Tag limit; with a Tag
        // of 3 and five bots, indices 4 and then 3 are removed. The unboxing cast throws if Tag is
        // null or is not a boxed int.
        while (Bots.Count > (int)telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition.Tag)
        {
            Bots.RemoveAt(Bots.Count - 1);
        }

        // Every view's edited item is cleared and all selections are reset to -1 before branching,
        // so no view keeps pointing into the previous collections.
        ConditionsView.SetResponse(null);
        EffectsView.SetResponse(null);
        TriggersView.SetResponse(null);
        VariablesView.SetResponse(null);
        BotsView.SetResponse(null);
        BotGroupsView.SetResponse(null);

        SelectedBotGroupIndex = -1;
        SelectedBotIndex = -1;
        SelectedConditionIndex = -1;
        SelectedEffectIndex = -1;
        SelectedTriggerIndex = -1;
        SelectedVariableIndex = -1;

        // This status is shown first; the last branch below may replace it with the error text.
        ShowStatus(ResourceStringLoader.GetString(-1425464288));

        // On success the views, editing, engine and Save As are enabled, then conditions, effects
        // and variables are loaded into the response editor.
        if (response_error == null)
        {
            SetCommandEnabled(MenuCommand.ViewConditions, true);
            SetCommandEnabled(MenuCommand.ViewEffects, true);
            SetCommandEnabled(MenuCommand.ViewTriggers, true);
            SetCommandEnabled(MenuCommand.ViewVariables, true);
            SetCommandEnabled(MenuCommand.ViewBots, true);
            SetCommandEnabled(MenuCommand.ViewBotGroups, true);

            SetCommandEnabled(MenuCommand.GUIBotMaker, true);

            SetCommandEnabled(MenuCommand.AddResponse, true);

            SetCommandEnabled(MenuCommand.BotEngine, true);
            SetCommandEnabled(MenuCommand.SaveAsFile, true);



            TriggersView.LoadCollection(Conditions);
            TriggersView.LoadCollection(Effects);
            TriggersView.LoadCollection(Variables);

            UpdateResponseView(null, null);

            // Collapsing the error panel and re-enabling MainSplitContainer undoes what the last
            // error branch does on a failed load.
            ResponseSplitContainer.Panel2Collapsed = true;
            MainSplitContainer.Enabled = true;

            StatusLabel.SendToBack();

            return true;
        }
        else if (response_error.Description == ResourceStringLoader.GetString(-1425464261))
        {
            SetCommandEnabled(MenuCommand.ViewConditions, false);
            SetCommandEnabled(MenuCommand.ViewEffects, false);
            SetCommandEnabled(MenuCommand.ViewTriggers, false);
            SetCommandEnabled(MenuCommand.ViewVariables, false);
            SetCommandEnabled(MenuCommand.ViewBots, false);
            SetCommandEnabled(MenuCommand.ViewBotGroups, false);

            SetCommandEnabled(MenuCommand.GUIBotMaker, false);

            SetCommandEnabled(MenuCommand.AddResponse, false);

            SetCommandEnabled(MenuCommand.Reset, false);

            SetCommandEnabled(MenuCommand.BotEngine, true);

            ResponseSplitContainer.Panel2Collapsed = true;
            MainSplitContainer.Enabled = true;

            StatusLabel.BringToFront();
            StatusLabel.Text = ResourceStringLoader.GetString(-1425464309);


            SetCommandEnabled(MenuCommand.SaveAsFile, false);

            return true;
        }
        else
        {
            SetCommandEnabled(MenuCommand.ViewConditions, false);
            SetCommandEnabled(MenuCommand.ViewEffects, false);
            SetCommandEnabled(MenuCommand.ViewTriggers, false);
            SetCommandEnabled(MenuCommand.ViewVariables, false);
            SetCommandEnabled(MenuCommand.ViewBots, false);
            SetCommandEnabled(MenuCommand.ViewBotGroups, false);

            SetCommandEnabled(MenuCommand.GUIBotMaker, false);

            SetCommandEnabled(MenuCommand.AddResponse, false);
            SetCommandEnabled(MenuCommand.DeleteResponse, false);
            SetCommandEnabled(MenuCommand.DuplicateResponse, false);

            SetCommandEnabled(MenuCommand.BotEngine, false);

            // Descriptions that match the resource pattern are shown only as status text; any
            // other error is listed in the error panel and the main split container is disabled.
            if (System.Text.RegularExpressions.Regex.IsMatch(response_error.Description, ResourceStringLoader.GetString(-1425463967)))
            {
                ShowStatus(response_error.Description);

                StatusLabel.Text = response_error.Description;
                StatusLabel.BringToFront();
            }
            else
            {
                StatusLabel.Text = ResourceStringLoader.GetString(-1425470881);

                // The status is raised through OnUpdateStatus with a resource string as sender and
                // the full error text, not just its description.
                OnUpdateStatus(ResourceStringLoader.GetString(-1425463990), response_error.ToString());

                ErrorListView.Items.Clear();

                ListViewItem item = ErrorListView.Items.Add(
                    ResourceStringLoader.GetString(-1425464023));
                item.SubItems.Add(response_error.Description);

                // Line and Column hold -1 when unknown, and in that case the sub-item is not
                // added.
                if (response_error.Line != -1)
                {
                    item.SubItems.Add(response_error.Line.ToString());
                }
                if (response_error.Column != -1)
                {
                    item.SubItems.Add(response_error.Column.ToString());
                }

                // The error panel is shown and the main area disabled until a later successful
                // load collapses and re-enables them.
                ResponseSplitContainer.Panel2Collapsed = false;
                MainSplitContainer.Enabled = false;
                StatusLabel.BringToFront();
            }


        }

        // This is reached only from the last error branch; the two earlier branches return true.
        return false;
    }

    private void LoadFileContents(
        string file_name,
        Responses.ResponseFileFormat format)
    {
        string file_contents = string.Empty;

        try
        {
            // The file is read as raw bytes and decoded as UTF-8, and a byte-order mark, if the
            // file starts with one, stays in the string as U+FEFF.
            byte[] file_data = System.IO.File.ReadAllBytes(file_name);
            file_contents = System.Text.Encoding.UTF8.GetString(file_data);
        }
        catch (System.Exception e)
        {
            // On any read failure the message is shown and the method returns, so settings,
            // registry and the loaded responses stay as they were.
            MessageBox.Show(
                e.Message, ResourceStringLoader.GetString(-1425464015),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

            return;
        }

        // The path and format are recorded before parsing, so they change even if the load below
        // then fails.
        AppSettings.FileName = file_name;
        AppSettings.ResponseFormat = format;

        // The path is remembered in the registry under key and value names taken from resource
        // strings.
        telvevik.Registry.SetString(ResourceStringLoader.GetString(-1425464053), ResourceStringLoader.GetString(-1425464040), file_name);

        SaveFileDialog.FileName = file_name;

        // Reload is only enabled here on a successful load and is never disabled by this method.
        if (OpenResponseFile(file_contents, format))
        {
            SetCommandEnabled(MenuCommand.Reload, true);
        }
        // This runs whatever the load result was: legacy files put their text into the script
        // editor, and the current format disables it.
        switch (format)
        {
            case Responses.ResponseFileFormat.Legacy:
                ScriptEditor.SetText(file_contents);
                break;
            case Responses.ResponseFileFormat.Current:
                ScriptEditor.Enabled = false;
                break;
        }
    }

    /// <summary>
    /// Asked before the document is replaced (New, Open, reload): false when the user keeps it.
    /// </summary>
    private bool ReadyToReplaceDocument(
        object sender,
        CommandEventArgs e)
    {
        // A running engine must be dealt with first: only Yes continues, after ResetAfterStop,
        // while No and Cancel both abort.
        if (BotEngine.EngineState != telvevik.pikabot.botengine.Engine.EngineStateType.Stopped)
        {
            if (MessageBox.Show(
                    ResourceStringLoader.GetString(-1425463618),
                    ResourceStringLoader.GetString(-1425463719),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                ResetAfterStop(null, null);
            }
            else
            {
                return false;
            }
        }

        // With unsaved changes, Yes saves through the normal save handler, No discards them and
        // Cancel keeps the document.
        if (HasUnsavedChanges())
        {
            DialogResult r = MessageBox.Show(
                ResourceStringLoader.GetString(-1425463758),
                ResourceStringLoader.GetString(-1425463358),
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning);

            switch (r)
            {
                case DialogResult.No:
                    break;

                case DialogResult.Yes:
                    SaveResponseFile(sender, e);
                    // A save that wrote nothing keeps the document.
                    if (HasUnsavedChanges())
                    {
                        return false;
                    }
                    break;

                case DialogResult.Cancel:
                    return false;
            }
        }
        return true;
    }

    private void cmdAbrir_Click(
        object sender,
        CommandEventArgs e)
    {
        if (ReadyToReplaceDocument(sender, e) && dlgAbrir.ShowDialog(this) == DialogResult.OK)
        {
            OpenResponseFile(dlgAbrir.FileName);
        }
    }

    /// <summary>
    /// Reads the current file again from disk.
    /// </summary>
    private void refresh_Click(
        object sender,
        CommandEventArgs e)
    {
        if (AppSettings.FileName != string.Empty && ReadyToReplaceDocument(sender, e))
        {
            OpenResponseFile(AppSettings.FileName);
        }
    }

    /// <summary>
    /// Saves to the current file, or asks for one when the document has none yet.
    /// </summary>
    private void SaveResponseFile(
        object sender,
        CommandEventArgs e)
    {
        if (AppSettings.FileName == string.Empty)
        {
            cmdGuardarProyectoComo_Click(sender, e);
        }
        else
        {
            SaveResponseFile(AppSettings.FileName);
        }
    }

    private void cmdGuardarProyectoComo_Click(
        object sender,
        CommandEventArgs e)
    {
        if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
        {
            SaveResponseFile(SaveFileDialog.FileName);
        }
    }

    private void cmdSalir_Click(
        object sender,
        CommandEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The empty document: new collections, bound to the editors, an empty script and the lists
    /// refreshed as after a load.
    /// </summary>
    private void ClearResponses(
        object sender,
        EventArgs e)
    {
        CurrentResponseInfo = new ResponseInfo();
        BindCollections();
        ScriptEditor.SetText(string.Empty);
        LoadResponses(null);
        SetModified(false);

        if (ResponsesCleared != null)
        {
            ResponsesCleared(null);
        }
    }

    private bool HasUnsavedChanges()
    {
        return isModified;
    }

    /// <summary>
    /// Marks the document changed or saved; Save is offered only while there is something to save.
    /// </summary>
    private void SetModified(
        bool value)
    {
        isModified = value;
        SetCommandEnabled(MenuCommand.SaveFile, value);
        OnUpdateDirty(this, value);
    }

    /// <summary>
    /// The owner the engine's loaders are given; safe to call from the compile worker.
    /// </summary>
    private object GetParentWindow()
    {
        return this;
    }

    /// <summary>
    /// Writes the collections back into the script editor.
    /// </summary>
    private void RefreshScriptText(
        object sender,
        EventArgs e)
    {
        ScriptEditor.SetText(CurrentResponseInfo.ToString());
    }

    /// <summary>
    /// Fills the list with the items of the collection the inner tab shows, and selects the item
    /// last selected there.
    /// </summary>
    private void UpdateResponseView(
        object sender,
        EventArgs e)
    {
        Responses collection = null;
        int selected = -1;
        switch (MainTabControl.SelectedIndex)
        {
            case 0:
                collection = Conditions;
                selected = SelectedConditionIndex;
                break;
            case 1:
                collection = Effects;
                selected = SelectedEffectIndex;
                break;
            case 2:
                collection = Variables;
                selected = SelectedVariableIndex;
                break;
            case 3:
                collection = triggers;
                selected = SelectedTriggerIndex;
                break;
            case 4:
                collection = Bots;
                selected = SelectedBotIndex;
                break;
            case 5:
                collection = botGroups;
                selected = SelectedBotGroupIndex;
                break;
        }

        isReordering = true;
        ResponseList.Items.Clear();
        foreach (Response response in collection)
        {
            ResponseList.Items.Add(new NListBoxItem(response.Name));
        }
        ResponseList.SelectedIndex = selected < collection.Count ? selected : -1;
        isReordering = false;

        RefreshResponseEditor(sender, e);
        EditCommand.Properties.Visible = MainTabs.SelectedTab == ResponsesTab && (MainTabControl.SelectedTab == ConditionsPage || MainTabControl.SelectedTab == EffectsPage);
        UpdateResponseCommands();
    }
    #endregion

    #region bot functions
    private void ObjectCreated(
        BotGroup bot_group)
    {
        // Each new bot group is added as a choice to the first parameter of every condition and
        // effect that passes the bot-group CheckAncestor test.
        foreach (Condition condition in this.Conditions)
        {
            if (Core.CheckAncestor(condition, typeof(telvevik.pikabot.botengine.conditions.botgroup.BotGroupCondition)))
            {
                ((telvevik.pikabot.botengine.conditions.botgroup.BotGroupCondition)condition).Parameters[0].Values.Add(
                    bot_group);
            }
        }
        foreach (Effect effect in this.Effects)
        {
            if (Core.CheckAncestor(effect, typeof(telvevik.pikabot.botengine.effects.botgroup.BotGroupEffect)))
            {
                ((telvevik.pikabot.botengine.effects.botgroup.BotGroupEffect)effect).Parameters[0].Values.Add(
                    bot_group);
            }
        }
    }
    private void ObjectCreated(
        Trigger trigger)
    {
        // This does the same for triggers, adding the new trigger to the first parameter of
        // trigger conditions and effects.
        foreach (Condition condition in this.Conditions)
        {
            if (Core.CheckAncestor(condition, typeof(telvevik.pikabot.botengine.conditions.trigger.TriggerCondition)))
            {
                ((telvevik.pikabot.botengine.conditions.trigger.TriggerCondition)condition).Parameters[0].Values.Add(trigger);
            }
        }
        foreach (Effect effect in this.Effects)
        {
            if (Core.CheckAncestor(effect, typeof(telvevik.pikabot.botengine.effects.trigger.TriggerEffect)))
            {
                ((telvevik.pikabot.botengine.effects.trigger.TriggerEffect)effect).Parameters[0].Values.Add(trigger);
            }
        }
    }
    private void ObjectCreated(
        telvevik.pikabot.botengine.variables.Variable variable)
    {

        // Set-value effects take a new variable of any type.
        foreach (Effect effect in this.Effects)
        {
            if (Core.CheckAncestor(effect, typeof(telvevik.pikabot.botengine.effects.variable.SetValueEffect)))
            {
                ((telvevik.pikabot.botengine.effects.variable.SetValueEffect)effect).Parameters[0].Values.Add(variable);
            }
        }

        // The else-if chain gives each condition at most one Add, tried in this order.
        // Integer-change conditions take only Integer variables and inverse conditions only
        // Boolean ones; a variable of another type falls through to the later branches.
        foreach (Condition condition in this.Conditions)
        {
            if (Core.CheckAncestor(condition, typeof(telvevik.pikabot.botengine.conditions.variable.userdefined.ValueCompareCondition)))
            {

                ((telvevik.pikabot.botengine.conditions.variable.userdefined.ValueCompareCondition)condition).Parameters[0].Values.Add(variable);

            }
            else if (Core.CheckAncestor(condition, typeof(telvevik.pikabot.botengine.conditions.variable.userdefined.valuechanges.integer.IntegerVariableValueConditions))
                && variable.Type == telvevik.pikabot.botengine.variables.Variable.VariableType.Integer)
            {

                ((telvevik.pikabot.botengine.conditions.variable.userdefined.valuechanges.integer.IntegerVariableValueConditions)condition).Parameters[0].Values.Add(variable);

            }
            else if (Core.CheckAncestor(condition, typeof(telvevik.pikabot.botengine.conditions.variable.userdefined.ValueInversesCondition))
                && variable.Type == telvevik.pikabot.botengine.variables.Variable.VariableType.Boolean)
            {

                ((telvevik.pikabot.botengine.conditions.variable.userdefined.ValueInversesCondition)condition).Parameters[0].Values.Add(variable);

            }
            else if (Core.CheckAncestor(condition, typeof(telvevik.pikabot.botengine.conditions.variable.userdefined.valuechanges.VariableValueChangesCondition)))
            {
                ((telvevik.pikabot.botengine.conditions.variable.userdefined.valuechanges.VariableValueChangesCondition)condition).Parameters[0].Values.Add(variable);

            }
        }
    }
    #endregion

    private void SaveResponseFile(
        string file_name)
    {
        string extension = System.IO.Path.GetExtension(file_name);
        string lower_extension = extension.ToLower();

        // A binary-format extension prompts for a password and writes through the serializer,
        // while the legacy extension writes the script editor's text.
        if (lower_extension == ResourceStringLoader.GetString(-1425464162))
        {
            string password = string.Empty;

            using (FileNameDialog password_form = new FileNameDialog(
                       ResourceStringLoader.GetString(-1425465547),
                       ResourceStringLoader.GetString(-1425463569),
                       true))
            {
                // Cancel leaves the file as it was.
                if (password_form.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                password = password_form.Value;
            }

            // Switching from legacy to binary empties and disables the script editor, as loading a
            // binary file does.
            if (AppSettings.ResponseFormat == Responses.ResponseFileFormat.Legacy)
            {
                ScriptEditor.SetText(string.Empty);
                ScriptEditor.Enabled = false;
            }

            AppSettings.ResponseFormat = Responses.ResponseFileFormat.Current;

            // FileMode.Create truncates any existing file of the same name before the serializer
            // writes to it.
            System.IO.FileStream file_stream = new System.IO.FileStream(
                file_name,
                System.IO.FileMode.Create,
                System.IO.FileAccess.Write);

            telvevik.pikabot.botengine.serialization.PBSRF serializer = new telvevik.pikabot.botengine.serialization.PBSRF(
                file_stream,
                CurrentResponseInfo,
                UiInvoker);

            try
            {
                serializer.Save(password);
            }
            finally
            {
                file_stream.Close();
            }
        }
        else if (lower_extension == ResourceStringLoader.GetString(-1425464174))
        {
            // When coming from the binary format, the flag is set to Legacy first and
            // RefreshScriptText runs before the editor's text is written.
            if (AppSettings.ResponseFormat == Responses.ResponseFileFormat.Current)
            {

                AppSettings.ResponseFormat = Responses.ResponseFileFormat.Legacy;
                RefreshScriptText(null, null);
            }
            else
            {
                AppSettings.ResponseFormat = Responses.ResponseFileFormat.Legacy;
            }

            try
            {
                // WriteAllText replaces any existing file and writes UTF-8 without a byte-order
                // mark.
                System.IO.File.WriteAllText(file_name, ScriptEditor.GetText());
            }
            catch (System.Exception e)
            {
                MessageBox.Show(
                    e.Message, ResourceStringLoader.GetString(-1425463555),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                // A failed write returns before the settings, registry and save-button updates
                // below, so the document still counts as unsaved.
                ShowStatus(ResourceStringLoader.GetString(-1425463555));

                return;
            }
        }
        else
        {
            // With neither extension nothing is written, so the document stays unsaved and its
            // path unrecorded.
            ShowStatus(ResourceStringLoader.GetString(-1425463555));

            return;
        }

        // This is reached after either branch writes.
        AppSettings.FileName = file_name;

        telvevik.Registry.SetString(ResourceStringLoader.GetString(-1425464053), ResourceStringLoader.GetString(-1425464040), file_name);

        ShowStatus(ResourceStringLoader.GetString(-1425463644));

        SetModified(false);

        if (FileNameChanged != null)
        {
            // Subscribers receive only the file name, without its directory.
            FileNameChanged(
                System.IO.Path.GetFileName(file_name));
        }
    }

    private void command_Select(
        object sender,
        CommandEventArgs e)
    {
        NCommand command = (NCommand)sender;

        // Commands with an empty tooltip leave the status bar untouched.
        if (command.Properties.TooltipText != string.Empty)
        {
            // If another command's tooltip is already showing, the saved text is restored first so
            // that Tag keeps the real status text. For example, with "Ready" shown, hovering A and
            // then B keeps Tag at "Ready" instead of A's tooltip.
            if (ActiveCommand != null)
            {
                StatusPanel.Text = (StatusPanel.Tag == null) ? string.Empty : StatusPanel.Tag.ToString();
            }

            StatusPanel.Tag = StatusPanel.Text;
            StatusPanel.Text = command.Properties.TooltipText;

            ActiveCommand = command;
        }

    }

    private void command_Deselect(
        object sender,
        CommandEventArgs e)
    {

        NCommand command = (NCommand)sender;

        if (command.Properties.TooltipText != string.Empty)
        {
            // ActiveCommand is cleared only when it is this command, but the status text is
            // restored from Tag either way.
            if (ActiveCommand == command)
            {
                ActiveCommand = null;
            }

            StatusPanel.Text = (StatusPanel.Tag == null) ? string.Empty : StatusPanel.Tag.ToString();
        }

    }

    private void NewResponseFile(
        object sender,
        CommandEventArgs e)
    {
        if (!ReadyToReplaceDocument(sender, e))
        {
            return;
        }

        // The form is disabled while ClearResponses runs, so user input cannot reach it mid-clear.
        base.Enabled = false;

        // An empty path and the legacy format return the new document to the plain-text script
        // state.
        AppSettings.FileName = string.Empty;
        AppSettings.ResponseFormat = Responses.ResponseFileFormat.Legacy;

        SaveFileDialog.FileName = string.Empty;

        ClearResponses(null, null);
        base.Enabled = true;

        // The move buttons stay off until later actions enable them again.
        MoveDownButton.Enabled = false;
        MoveToTopButton.Enabled = false;
        MoveToBottomButton.Enabled = false;
        MoveUpButton.Enabled = false;

        // The engine command and the script editor are enabled so a new script can be typed and
        // run.
        SetCommandEnabled(MenuCommand.BotEngine, true);

        ScriptEditor.Enabled = true;
        StatusLabel.SendToBack();

        // newFileCallback is raised with null only after the new document has been fully set up.
        if (newFileCallback != null)
        {
            newFileCallback(null);
        }
    }
}
