/*
 * Drives the bot editor window's commands: stopping, restarting and resetting the engine,
 * importing and compiling responses, switching tabs, reordering responses, reopening the last file
 * at startup and mapping function keys. Background work runs on a thread or BackgroundWorker, and
 * results come back to the UI thread through Invoke before any control is touched. ResetAfterStop
 * is the common stop path. It returns the menus, panels and the five action buttons to their idle
 * state, and StopAndReset runs it before starting the engine again. Flags such as isReordering and
 * the per-tab callbacks are form state shared between these handlers.
 */
using telvevik;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions;
using telvevik.pikabot.botengine.effects;
using telvevik.pikabot.botengine.variables;
using Nevron.Presentation;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm : NForm
{
	public delegate void StatusDelegate(string text, string toolTip);

	public delegate void ControlEnabledDelegate(System.Windows.Forms.Control control, bool enabled);

	public delegate void CommandEnabledDelegate(Nevron.UI.WinForm.Controls.NCommand command, bool enabled);

	/// <summary>
	/// Matches LoadResponses, so a worker thread can pass a compile result to it through
	/// Control.Invoke.
	/// </summary>
	private delegate bool ResponseLoadHandler(telvevik.pikabot.botengine.ResponseFile.CompileError error);

	public delegate void ActionCallback(object data);

	private void ResetAfterStop(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		// The whole form stays disabled while panels and commands are switched, so no input
		// arrives mid-reset. It is re-enabled only after the engine has stopped and Run is the
		// sole enabled run command.
		base.Enabled = false;
		this.actionPanelOne.Enabled = false;
		this.actionPanelOne.Refresh();
		this.keyHandlerPanel.Enabled = false;
		this.keyHandlerPanel.Refresh();
		this.botPanel.Enabled = false;
		this.botPanel.Refresh();
		this.groupPanel.Enabled = false;
		this.groupPanel.Refresh();
		this.SetCommandEnabled(MenuCommand.Action1, false);
		this.SetCommandEnabled(MenuCommand.Action2, false);
		this.SetCommandEnabled(MenuCommand.Action3, false);
		this.SetCommandEnabled(MenuCommand.Action4, false);
		this.SetCommandEnabled(MenuCommand.Action5, false);
		this.SetCommandEnabled(MenuCommand.Action1, false);
		this.SetCommandEnabled(MenuCommand.Action2, false);
		this.SetCommandEnabled(MenuCommand.Action3, false);
		this.SetCommandEnabled(MenuCommand.Action4, false);
		this.SetCommandEnabled(MenuCommand.Action5, false);
		// The response list is unlocked again only when the inner tab shows bots or bot groups. On
		// other inner tabs it keeps its current state.
		if (this.MainTabControl.SelectedTab == this.BotGroupsPage || this.MainTabControl.SelectedTab == this.BotsTab)
		{
			this.ResponseList.Enabled = true;
		}
		this.rightPanel.Enabled = true;
		this.leftPanel.Enabled = true;
		this.BotEngine.Stop();
		this.ScriptEditor.SetEditableAppearance();
		this.ToggleFindReplace(sender, e);
		this.SetCommandEnabled(MenuCommand.Pause, false);
		this.SetCommandEnabled(MenuCommand.Stop, false);
		this.SetCommandEnabled(MenuCommand.Restart, false);
		this.SetCommandEnabled(MenuCommand.Run, true);
		base.Enabled = true;
		// Restores toolbar commands 1 to 5 to their default caption, the resource prefix followed
		// by the number. ActionButtonClicked parses that number back out of the caption.
		for (int i = 1; i <= 5; i++)
		{
			Nevron.UI.WinForm.Controls.NCommand commandById = this.MainToolbar.Commands.GetCommandById(i);
			commandById.Properties.Text = ResourceStringLoader.GetString(-1425459279) + i;
			commandById.Properties.TooltipText = ResourceStringLoader.GetString(-1425464996) + i + ResourceStringLoader.GetString(-1425465065);
		}
		// Lets whoever set stopCallback react to the stop. It is called with null after all UI
		// state is reset.
		if (this.stopCallback != null)
		{
			this.stopCallback(null);
		}
		this.ShowStatus(ResourceStringLoader.GetString(-1425464591));
	}

	private void StopAndReset(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		// Restart is a full stop-and-reset followed by a fresh run, so the engine never restarts
		// with leftover action labels or panel state.
		this.ResetAfterStop(sender, e);
		this.RunEngine(sender, e);
	}

	private void ActionButtonClicked(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		string caption = ((Nevron.UI.WinForm.Controls.NCommand)sender).Properties.Text;
		// Takes element 1 of the caption split on the action prefix. For the caption prefix plus
		// "3" this yields "3", and engine action 3 fires. Convert.ToInt32 throws FormatException
		// if that part is not a number.
		this.BotEngine.ActionButtonClick(Convert.ToInt32(telvevik.Core.Split(caption, ResourceStringLoader.GetString(-1425459279))[1]));
	}

	private void StartResponseLoad(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		// The two loaders differ only in the boolean passed to LoadRemoteResponses: false here,
		// true for reload. Each call replaces the workerThread reference.
		this.workerThread = new Thread(new ParameterizedThreadStart(this.LoadRemoteResponses));
		this.workerThread.Start(false);
	}

	private void StartResponseReload(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.workerThread = new Thread(new ParameterizedThreadStart(this.LoadRemoteResponses));
		this.workerThread.Start(true);
	}

	private void ShowLogWindow(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		// A closed form is disposed and cannot be shown again, so a new Catalog is created when
		// the old one is missing or disposed. Otherwise the existing window is reused.
		if (Program.Library == null)
		{
			Program.Library = new Catalog();
		}
		else if (Program.Library.IsDisposed)
		{
			Program.Library = new Catalog();
		}
		Program.Library.Show(this);
	}

	private void ImportResponseFile(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		// Import replaces every collection the engine reads, so it is refused unless the engine is
		// fully stopped.
		if (this.BotEngine.EngineState != telvevik.pikabot.botengine.Engine.EngineStateType.Stopped)
		{
			MessageBox.Show(ResourceStringLoader.GetString(-1425464634), ResourceStringLoader.GetString(-1425463719), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		if (this.HasUnsavedChanges())
		{
			DialogResult dialogResult = MessageBox.Show(ResourceStringLoader.GetString(-1425463758), ResourceStringLoader.GetString(-1425463358), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
			// Yes saves first and then imports, unless the save wrote nothing. No imports and drops
			// the edits. Cancel aborts before the file dialog opens.
			switch (dialogResult)
			{
			case DialogResult.Yes:
				this.SaveResponseFile(sender, e);
				if (this.HasUnsavedChanges())
				{
					return;
				}
				break;
			case DialogResult.Cancel:
				return;
			}
		}
		if (this.importFileDialog.ShowDialog() == DialogResult.OK)
		{
			// A file that can't be read is reported before anything is cleared.
			string[] array;
			try
			{
				array = File.ReadAllLines(this.importFileDialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ResourceStringLoader.GetString(-1425463719), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			this.ClearResponses(null, e);
			AppSettings.FileName = string.Empty;
			// The form is disabled while the importer fills the condition, effect, trigger,
			// variable, bot and group collections, which it receives by ref.
			base.Enabled = false;
			telvevik.pikabot.botengine.YRBImporter.Import(this.GetParentWindow(), array, ref this.Conditions, ref this.Effects, ref this.triggers, ref this.Variables, ref this.Bots, ref this.botGroups, this.UiInvoker, AppSettings.Preferences.EndpointSettings.PrimaryServer, AppSettings.Preferences.EndpointSettings.SecondaryServer);
			this.LoadResponses(null);
			base.Enabled = true;
			// Imported content has not been written to a response file yet, so the document is
			// marked modified.
			this.SetModified(true);
			this.RefreshScriptText(sender, e);
			this.RefreshResponseEditor(sender, e);
			this.UpdateResponseView(sender, e);
		}
	}

	private void StartBotWorker(object sender, EventArgs e)
	{
		// CancelAsync only requests cancellation. If the worker is still busy, RunWorkerAsync
		// throws InvalidOperationException and the timer starts again, so the text is compiled
		// once the worker is free. The current editor text is the worker argument.
		this.refreshTimer.Stop();
		if (this.botWorker.IsBusy)
		{
			this.botWorker.CancelAsync();
		}
		try
		{
			this.botWorker.RunWorkerAsync(this.ScriptEditor.GetText());
		}
		catch
		{
			this.refreshTimer.Start();
		}
	}

	private void LoadResponsesWorker(object sender, DoWorkEventArgs e)
	{
		// Compiles on the worker thread. Invoke then runs LoadResponses on the UI thread and
		// blocks this thread until it returns.
		telvevik.pikabot.botengine.ResponseFile.CompileError result = telvevik.pikabot.botengine.Responses.Load(this.GetParentWindow(), e.Argument.ToString(), this.CurrentResponseInfo, telvevik.pikabot.botengine.Responses.ResponseFileFormat.Client, this.UiInvoker);
		MainForm.ResponseLoadHandler @do = new MainForm.ResponseLoadHandler(this.LoadResponses);
		object[] args = new object[]
		{
			result
		};
		base.Invoke(@do, args);
	}

	private void OnMainTabChanged(object sender, EventArgs e)
	{
		// Index 0 shows EditCommand only when the inner tab is Conditions or Effects, and hides
		// the two status panels. Index 1 hides EditCommand and shows the panels. Other indexes
		// leave both unchanged.
		switch (this.MainTabs.SelectedIndex)
		{
		case 0:
			this.EditCommand.Properties.Visible = ((this.MainTabControl.SelectedTab == this.ConditionsPage || this.MainTabControl.SelectedTab == this.EffectsPage));
			this.statusPanelFirst.Visible = false;
			this.statusPanelSecond.Visible = false;
			break;
		case 1:
			this.EditCommand.Properties.Visible = false;
			this.statusPanelFirst.Visible = true;
			this.statusPanelSecond.Visible = true;
			break;
		}
		// Each main tab has its own optional callback, invoked with null when that tab is entered.
		if (this.MainTabs.SelectedTab == this.ResponsesTab)
		{
			if (this.responsesTabCallback != null)
			{
				this.responsesTabCallback(null);
			}
		}
		else if (this.MainTabs.SelectedTab == this.CodeTab)
		{
			if (this.codeTabCallback != null)
			{
				this.codeTabCallback(null);
			}
		}
		else if (this.MainTabs.SelectedTab == this.effectsTab)
		{
			if (this.effectsTabCallback != null)
			{
				this.effectsTabCallback(null);
			}
		}
		else if (this.MainTabs.SelectedTab == this.variablesTab)
		{
			if (this.variablesTabCallback != null)
			{
				this.variablesTabCallback(null);
			}
		}
		else if (this.MainTabs.SelectedTab == this.botsTab)
		{
			if (this.botsTabCallback != null)
			{
				this.botsTabCallback(null);
			}
		}
		else if (this.MainTabs.SelectedTab == this.BotGroupsTab)
		{
			if (this.botGroupsTabCallback != null)
			{
				this.botGroupsTabCallback(null);
			}
		}
		else if (this.MainTabs.SelectedTab == this.logTab)
		{
			if (this.logTabCallback != null)
			{
				this.logTabCallback(null);
			}
		}
		this.UpdateResponseCommands();
	}

	private void UpdateResponseCommands()
	{
		// All three commands start disabled and are enabled only when the checks below pass.
		// Leaving a tab therefore never leaves them enabled.
		this.SetCommandEnabled(MenuCommand.AddResponse, false);
		this.SetCommandEnabled(MenuCommand.DeleteResponse, false);
		this.SetCommandEnabled(MenuCommand.DuplicateResponse, false);
		// The condition reduces to this: on the Responses tab, Add is enabled when
		// tbRunEngine is enabled or the inner tab is neither bots nor bot groups. Delete
		// and Duplicate also need a selected item.
		if (this.MainTabs.SelectedTab == this.ResponsesTab && (this.tbRunEngine.Enabled || (!this.tbRunEngine.Enabled && this.MainTabControl.SelectedTab != this.BotGroupsPage && this.MainTabControl.SelectedTab != this.BotsTab)))
		{
			this.SetCommandEnabled(MenuCommand.AddResponse, true);
			if (this.ResponseList.SelectedItems.Count > 0)
			{
				this.SetCommandEnabled(MenuCommand.DeleteResponse, true);
				this.SetCommandEnabled(MenuCommand.DuplicateResponse, true);
			}
		}
	}

	private void MoveResponse(object sender, EventArgs e)
	{
		int selectedIndex = this.ResponseList.SelectedIndex;
		telvevik.pikabot.botengine.Responses responses = null;
		// The sender chooses the direction: MoveToBottomButton moves the selected item to the
		// bottom, any other sender to the top. Conditions, effects and variables also move inside
		// the response editor. Triggers, bots and groups only move in the list and the collection.
		switch (this.MainTabControl.SelectedIndex)
		{
		case 0:
			responses = this.Conditions;
			if (sender == this.MoveToBottomButton)
			{
				this.TriggersView.MoveConditionToBottom(selectedIndex);
			}
			else
			{
				this.TriggersView.MoveConditionToTop(selectedIndex);
			}
			break;
		case 1:
			responses = this.Effects;
			if (sender == this.MoveToBottomButton)
			{
				this.TriggersView.MoveEffectToBottom(selectedIndex);
			}
			else
			{
				this.TriggersView.MoveEffectToTop(selectedIndex);
			}
			break;
		case 2:
			responses = this.Variables;
			if (sender == this.MoveToBottomButton)
			{
				this.TriggersView.MoveVariableToBottom(selectedIndex);
			}
			else
			{
				this.TriggersView.MoveVariableToTop(selectedIndex);
			}
			break;
		case 3:
			responses = this.triggers;
			break;
		case 4:
			responses = this.Bots;
			break;
		case 5:
			responses = this.botGroups;
			break;
		}
		// The collection and the visible list are changed in the same way, so their indexes stay
		// aligned. With 5 items and index 2 selected, a move to the bottom leaves it at index 4.
		telvevik.pikabot.botengine.Response value = responses[selectedIndex];
		responses.RemoveAt(selectedIndex);
		// isReordering is true only while list items are removed and re-added. The new selection
		// is set after it is cleared.
		this.isReordering = true;
		object value2 = this.ResponseList.Items[selectedIndex];
		this.ResponseList.Items.RemoveAt(selectedIndex);
		if (sender == this.MoveToBottomButton)
		{
			this.ResponseList.Items.Add(value2);
			responses.Add(value);
		}
		else
		{
			this.ResponseList.Items.Insert(0, value2);
			responses.Insert(0, value);
		}
		this.isReordering = false;
		this.ResponseList.SelectedIndex = ((sender == this.MoveToBottomButton) ? (this.ResponseList.Items.Count - 1) : 0);
		this.OnEditorDataChanged(sender, e);
	}

	private void LoadLastFile(object sender, EventArgs e)
	{
		// The last path is read from the registry only when the OpenLastFile flag is set. The
		// engine starts automatically only when AutoRun is set and cmdRunEngine is enabled
		// after the open.
		if (AppSettings.Preferences.FeatureFlags.OpenLastFile)
		{
			string text = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425464053), ResourceStringLoader.GetString(-1425464040), string.Empty);
			if (File.Exists(text))
			{
				this.OpenResponseFile(text);
				if (AppSettings.Preferences.FeatureFlags.AutoRun && this.cmdRunEngine.Enabled)
				{
					this.RunEngine(sender, null);
				}
			}
		}
		// The splash window is disposed and cleared whether or not a file was opened.
		Program.SplashWindow.Dispose();
		Program.SplashWindow = null;
	}

	private void OnKeyShortcut(object sender, KeyEventArgs e)
	{
		// The key handler panel sees every key first. Function keys are mapped only when no
		// modifier is held, and F9 starts the engine directly.
		this.keyHandlerPanel.HandleKeyDown(sender, e);
		if (e.Modifiers == Keys.None)
		{
			switch (e.KeyCode)
			{
			case Keys.F2:
				this.showResponsesTab_Click(sender, null);
				break;
			case Keys.F3:
				this.showCodeTab_Click(sender, null);
				break;
			case Keys.F4:
				this.showEffectsTab_Click(sender, null);
				break;
			case Keys.F5:
				this.refresh_Click(sender, null);
				break;
			case Keys.F6:
				this.showVariablesTab_Click(sender, null);
				break;
			case Keys.F7:
				this.showBotsTab_Click(sender, null);
				break;
			case Keys.F8:
				this.editCommand_Click(sender, null);
				break;
			case Keys.F9:
				this.RunEngine(sender, null);
				break;
			case Keys.F10:
				this.properties_Click(sender, null);
				break;
			case Keys.F11:
				this.showBotGroupsTab_Click(sender, null);
				break;
			case Keys.F12:
				this.showLogTab_Click(sender, null);
				break;
			}
		}
	}

	private void ToggleHighlighting(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		// The new checked state is stored in RestoreLayout and the registry. Editor highlighting
		// is turned off while it is checked.
		this.highlightingCommand.Checked = !this.highlightingCommand.Checked;
		AppSettings.Preferences.GeneralSettings.RestoreLayout = this.highlightingCommand.Checked;
		telvevik.Registry.SetBoolean(ResourceStringLoader.GetString(-1425464688), ResourceStringLoader.GetString(-1425472052), this.highlightingCommand.Checked);
		this.ScriptEditor.SetHighlightingDisabled(!this.highlightingCommand.Checked);
	}

	#region View

	private void showResponsesTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.ResponsesTab;
	}

	private void showCodeTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.CodeTab;
	}

	private void showEffectsTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.effectsTab;
	}

	private void showVariablesTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.variablesTab;
	}

	private void showBotsTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.botsTab;
	}

	private void showBotGroupsTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.BotGroupsTab;
	}

	private void showLogTab_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.logTab;
	}

	/// <summary>
	/// The six list pages are inner pages of the Responses tab.
	/// </summary>
	private void ShowListPage(Nevron.UI.WinForm.Controls.NTabPage page)
	{
		this.MainTabs.SelectedTab = this.ResponsesTab;
		this.MainTabControl.SelectedTab = page;
	}

	private void showConditionsPage_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowListPage(this.ConditionsPage);
	}

	private void showEffectsPage_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowListPage(this.EffectsPage);
	}

	private void showVariablesPage_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowListPage(this.VariablesTab);
	}

	private void showTriggersPage_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowListPage(this.TriggersTab);
	}

	private void showBotsPage_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowListPage(this.BotsTab);
	}

	private void showBotGroupsPage_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowListPage(this.BotGroupsPage);
	}

	#endregion

	#region Exit

	/// <summary>
	/// Runs when the window closes: the engine and the workers stop, the window layout is kept in
	/// the settings for the next start, and the tray icon goes.
	/// </summary>
	private void ShutdownEngine()
	{
		if (this.closingCallback != null)
		{
			this.closingCallback(null);
		}
		this.BotEngine.Stop();
		this.botWorker.CancelAsync();
		if (this.workerThread != null && this.workerThread.IsAlive)
		{
			this.workerThread.Abort();
		}
		System.Drawing.Rectangle bounds = (base.WindowState == FormWindowState.Normal) ? base.Bounds : base.RestoreBounds;
		string layoutKey = ResourceStringLoader.GetString(-1425461060);
		telvevik.Registry.SetString(layoutKey, ResourceStringLoader.GetString(-1425461106), FormStartPosition.Manual.ToString());
		telvevik.Registry.SetString(layoutKey, ResourceStringLoader.GetString(-1425461124), ((base.WindowState == FormWindowState.Minimized) ? this.previousWindowState : base.WindowState).ToString());
		telvevik.Registry.SetString(layoutKey, ResourceStringLoader.GetString(-1425461150), bounds.X + "," + bounds.Y);
		telvevik.Registry.SetString(layoutKey, ResourceStringLoader.GetString(-1425461135), bounds.Width + "," + bounds.Height);
		this.notyIcon.Visible = false;
		if (this.closedCallback != null)
		{
			this.closedCallback(null);
		}
	}

	#endregion

	#region Edit

	/// <summary>
	/// The text box that has the focus: a script editor box undoes through the editor's history.
	/// </summary>
	private TextBoxBase FocusedTextBox()
	{
		return telvevik.Core.GetActiveControl(this) as TextBoxBase;
	}

	private void cmdDeshacer_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		TextBoxBase box = this.FocusedTextBox();
		if (box is telvevik.pikabot.controls.RichTextBox)
		{
			((telvevik.pikabot.controls.RichTextBox)box).Undo();
			// The script editor raises no content change for its own undo and redo: the restored
			// script is compiled and the document marked changed, as typing does.
			this.UpdateUndoRedoState(box, EventArgs.Empty);
		}
		else if (box != null)
		{
			box.Undo();
		}
		this.OnKeyUp(sender, null);
	}

	private void cmdRehacer_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		TextBoxBase box = this.FocusedTextBox();
		if (box is telvevik.pikabot.controls.RichTextBox)
		{
			((telvevik.pikabot.controls.RichTextBox)box).Redo();
			this.UpdateUndoRedoState(box, EventArgs.Empty);
		}
		this.OnKeyUp(sender, null);
	}

	private void Cut_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		TextBoxBase box = this.FocusedTextBox();
		if (box != null)
		{
			box.Cut();
			this.SetCommandEnabled(MenuCommand.Paste, true);
		}
	}

	private void Copy_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		TextBoxBase box = this.FocusedTextBox();
		if (box != null)
		{
			box.Copy();
			this.SetCommandEnabled(MenuCommand.Paste, true);
		}
	}

	private void cmdPaste_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		TextBoxBase box = this.FocusedTextBox();
		if (box != null)
		{
			box.Paste();
		}
	}

	private void cmdSelectAll_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		TextBoxBase box = this.FocusedTextBox();
		if (box != null)
		{
			box.SelectAll();
		}
	}

	/// <summary>
	/// The collection of the list page shown, and the editor of that page.
	/// </summary>
	private telvevik.pikabot.botengine.Responses ActiveCollection()
	{
		switch (this.MainTabControl.SelectedIndex)
		{
		case 0:
			return this.Conditions;
		case 1:
			return this.Effects;
		case 2:
			return this.Variables;
		case 3:
			return this.triggers;
		case 4:
			return this.Bots;
		default:
			return this.botGroups;
		}
	}

	private ResponseEditorBase ActiveEditor()
	{
		switch (this.MainTabControl.SelectedIndex)
		{
		case 0:
			return this.ConditionsView;
		case 1:
			return this.EffectsView;
		case 2:
			return this.VariablesView;
		case 3:
			return this.TriggersView;
		case 4:
			return this.BotsView;
		default:
			return this.BotGroupsView;
		}
	}

	/// <summary>
	/// A new item for the page shown, under a name no other item has: a chat-event condition, a
	/// message effect, a text variable, an empty trigger, bot or bot group. A bot beyond the
	/// edition's limit is refused.
	/// </summary>
	private void add_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		telvevik.pikabot.botengine.Response response;
		switch (this.MainTabControl.SelectedIndex)
		{
		case 0:
			response = new telvevik.pikabot.botengine.conditions.bot.BotEventCondition(this.GetNextName(this.Conditions), this.CurrentResponseInfo);
			break;
		case 1:
			response = new telvevik.pikabot.botengine.effects.bot.MessageEffect(this.GetNextName(this.Effects), this.CurrentResponseInfo);
			break;
		case 2:
			response = new telvevik.pikabot.botengine.variables.Variable(this.GetNextName(this.Variables), this.CurrentResponseInfo);
			break;
		case 3:
			response = new telvevik.pikabot.botengine.Trigger(this.TriggersLabel(), this.CurrentResponseInfo);
			break;
		case 4:
			if (this.Bots.Count >= (int)telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition.Tag)
			{
				MessageBox.Show("This edition allows " + telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition.Tag + " bots.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			response = new telvevik.pikabot.botengine.Bot(this.BotsLabel(), this.CurrentResponseInfo);
			break;
		default:
			response = new telvevik.pikabot.botengine.BotGroup(this.BotGroupsLabel(), this.CurrentResponseInfo);
			break;
		}
		this.AddResponse(response);
	}

	/// <summary>
	/// Puts response at the end of the page shown and selects it; a new bot group, trigger or
	/// variable also becomes a choice of the parameters that take one.
	/// </summary>
	private void AddResponse(telvevik.pikabot.botengine.Response response)
	{
		telvevik.pikabot.botengine.Responses collection = this.ActiveCollection();
		collection.Add(response);
		this.ResponseList.Items.Add(new Nevron.UI.WinForm.Controls.NListBoxItem(response.Name));
		if (response is telvevik.pikabot.botengine.BotGroup)
		{
			this.ObjectCreated((telvevik.pikabot.botengine.BotGroup)response);
		}
		else if (response is telvevik.pikabot.botengine.Trigger)
		{
			this.ObjectCreated((telvevik.pikabot.botengine.Trigger)response);
		}
		else if (response is telvevik.pikabot.botengine.variables.Variable)
		{
			this.ObjectCreated((telvevik.pikabot.botengine.variables.Variable)response);
		}
		this.ResponseList.SelectedIndex = collection.Count - 1;
		this.TriggersView.LoadCollection(collection);
		this.SetModified(true);
		this.RefreshScriptText(null, null);
		this.OnResponseAdded(this, collection.Count - 1, response.Name);
	}

	/// <summary>
	/// Removes the selected item and every use of it: statements of triggers, members of groups and
	/// parameter values and choices; the next item is selected.
	/// </summary>
	private void DeleteSelectedResponse(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		int index = this.ResponseList.SelectedIndex;
		telvevik.pikabot.botengine.Responses collection = this.ActiveCollection();
		if (index < 0 || index >= collection.Count)
		{
			return;
		}
		telvevik.pikabot.botengine.Response response = collection[index];
		foreach (telvevik.pikabot.botengine.Trigger trigger in this.triggers)
		{
			trigger.ConStatements.RemoveAll(statement => statement.Condition == response);
			trigger.EffStatements.RemoveAll(statement => statement.Effect == response);
		}
		foreach (telvevik.pikabot.botengine.BotGroup group in this.botGroups)
		{
			if (response is telvevik.pikabot.botengine.Bot)
			{
				group.DeselectBot((telvevik.pikabot.botengine.Bot)response);
			}
		}
		foreach (Condition condition in this.Conditions)
		{
			foreach (telvevik.pikabot.botengine.ConditionParameterBase parameter in condition.Parameters)
			{
				parameter.Values.Remove(response);
				if (parameter.Value == response)
				{
					parameter.Value = null;
				}
			}
		}
		foreach (Effect effect in this.Effects)
		{
			foreach (telvevik.pikabot.botengine.EffectParameter parameter in effect.Parameters)
			{
				parameter.Values.Remove(response);
				if (parameter.Value == response)
				{
					parameter.Value = null;
				}
			}
		}
		collection.RemoveAt(index);
		this.isReordering = true;
		this.ResponseList.Items.RemoveAt(index);
		this.isReordering = false;
		this.ResponseList.SelectedIndex = Math.Min(index, collection.Count - 1);
		this.RefreshResponseEditor(sender, e);
		this.TriggersView.LoadCollection(collection);
		this.SetModified(true);
		this.RefreshScriptText(null, null);
		this.OnResponseRemoved(this, index, response.Name);
	}

	/// <summary>
	/// A copy of the selected item, under a new name, after the last item.
	/// </summary>
	private void copyItem_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		telvevik.pikabot.botengine.Response response = this.GetSelected(this.ActiveCollection());
		if (response == null || (response is telvevik.pikabot.botengine.Bot && this.Bots.Count >= (int)telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition.Tag))
		{
			return;
		}
		this.AddResponse(response.Clone(this.GetNextName(this.ActiveCollection())));
	}

	/// <summary>
	/// Puts the caret in the name box of the editor shown, its first text box, with the name
	/// selected.
	/// </summary>
	private void rename_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		Control box = this.ActiveEditor();
		while (box != null && !(box is TextBoxBase))
		{
			Control inner = null;
			foreach (Control child in box.Controls)
			{
				if (child is TextBoxBase || (inner == null && child.Controls.Count > 0))
				{
					inner = child;
				}
			}
			box = inner;
		}
		if (box != null)
		{
			box.Focus();
			((TextBoxBase)box).SelectAll();
		}
	}

	private void editCommand_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		if (this.MainTabControl.SelectedTab == this.ConditionsPage)
		{
			this.ConditionsView.OpenMenu();
		}
		else if (this.MainTabControl.SelectedTab == this.EffectsPage)
		{
			this.EffectsView.OpenMenu();
		}
	}

	/// <summary>
	/// The comments box writes into the selected item's comments.
	/// </summary>
	private void txtLog_TextChanged(object sender, EventArgs e)
	{
		telvevik.pikabot.botengine.Response response = this.GetSelected(this.ActiveCollection());
		if (response != null && response.Comments != this.CommentsBox.Text)
		{
			response.Comments = this.CommentsBox.Text;
			this.SetModified(true);
			this.RefreshScriptText(null, null);
		}
	}

	/// <summary>
	/// An editor changed its item: the document is changed, the script follows, and the list shows
	/// the item's name.
	/// </summary>
	private void OnEditorDataChanged(object sender, EventArgs e)
	{
		if (this.isReordering)
		{
			return;
		}
		this.SetModified(true);
		this.RefreshScriptText(null, null);
		telvevik.pikabot.botengine.Response response = this.GetSelected(this.ActiveCollection());
		if (response != null && this.ResponseList.Items[this.ResponseList.SelectedIndex].ToString() != response.Name)
		{
			this.isReordering = true;
			this.ResponseList.Items[this.ResponseList.SelectedIndex] = new Nevron.UI.WinForm.Controls.NListBoxItem(response.Name);
			this.isReordering = false;
		}
	}

	#endregion

	#region Engine

	/// <summary>
	/// Puts the runtime panels on their pages and joins the engine's events to the log, the
	/// runtime lists, the pause commands, the tutorial callbacks and the captcha.
	/// </summary>
	private void JoinEngine()
	{
		this.variablesTab.Controls.Add(this.actionPanelOne);
		this.effectsTab.Controls.Add(this.keyHandlerPanel);
		this.botsTab.Controls.Add(this.botPanel);
		this.BotGroupsTab.Controls.Add(this.groupPanel);
		this.actionPanelOne.Dock = this.botPanel.Dock = this.groupPanel.Dock = DockStyle.Fill;
		this.BotEngine.Log += this.ShowEngineLine;
		this.BotEngine.ErrorMessage += this.ShowEngineLine;
		this.BotEngine.StateChanged += this.OnEngineStateChanged;
		this.BotEngine.CaptchaRequired += this.ShowCaptcha;
	}

	/// <summary>
	/// The inverse of ResetAfterStop. F9 comes here twice, by cmdRunEngine's shortcut and by
	/// OnKeyShortcut, so only a stopped engine with a script that compiled starts.
	/// </summary>
	private void RunEngine(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		if (this.BotEngine.EngineState != telvevik.pikabot.botengine.Engine.EngineStateType.Stopped || !this.cmdRun.Enabled)
		{
			return;
		}
		if (this.MainTabControl.SelectedTab == this.BotGroupsPage || this.MainTabControl.SelectedTab == this.BotsTab)
		{
			this.ResponseList.Enabled = false;
		}
		this.rightPanel.Enabled = false;
		this.leftPanel.Enabled = false;
		this.BotEngine.Start(this.CurrentResponseInfo, AppSettings.Preferences.EndpointSettings.PrimaryServer, AppSettings.Preferences.EndpointSettings.SecondaryServer);
		this.ScriptEditor.SetReadOnlyAppearance();
		this.ToggleFindReplace(sender, e);
		this.SetCommandEnabled(MenuCommand.Run, false);
		this.SetCommandEnabled(MenuCommand.Pause, true);
		this.SetCommandEnabled(MenuCommand.Stop, true);
		this.SetCommandEnabled(MenuCommand.Restart, true);
		// The menu items get the toolbar's captions too, as ActionButtonClicked reads the number
		// from the caption of whichever was clicked.
		for (int i = 1; i <= 5; i++)
		{
			foreach (Nevron.UI.WinForm.Controls.NCommand command in this.CommandsOf(MenuCommand.Action1 + i - 1))
			{
				command.Properties.Text = ResourceStringLoader.GetString(-1425459279) + i;
				this.SetCommandEnabled(command, true);
			}
		}
		this.actionPanelOne.ShowActions(new Nevron.UI.WinForm.Controls.NCommand[] { this.tbAction1, this.tbAction2, this.tbAction3, this.tbAction4, this.tbAction5 }, this.ActionButtonClicked);
		this.botPanel.LoadBots(this.Bots);
		this.groupPanel.LoadBots(this.Bots);
		this.actionPanelOne.Enabled = this.keyHandlerPanel.Enabled = this.botPanel.Enabled = this.groupPanel.Enabled = true;
		if (this.EngineStarted != null)
		{
			this.EngineStarted(null);
		}
	}

	private void pause_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		if (this.BotEngine.EngineState == telvevik.pikabot.botengine.Engine.EngineStateType.Paused)
		{
			this.BotEngine.Resume();
		}
		else
		{
			this.BotEngine.Pause();
		}
	}

	/// <summary>
	/// The pause commands are checked while the engine is paused; a stop also raises
	/// EngineStopped.
	/// </summary>
	private void OnEngineStateChanged(telvevik.pikabot.botengine.Engine sender, telvevik.pikabot.botengine.Engine.EngineStateType state)
	{
		foreach (Nevron.UI.WinForm.Controls.NCommand command in this.CommandsOf(MenuCommand.Pause))
		{
			command.Checked = (state == telvevik.pikabot.botengine.Engine.EngineStateType.Paused);
		}
		this.botPanel.Refresh();
		this.groupPanel.Refresh();
		if (this.StateChanged != null)
		{
			this.StateChanged(state);
		}
		if (state == telvevik.pikabot.botengine.Engine.EngineStateType.Stopped && this.EngineStopped != null)
		{
			this.EngineStopped(null);
		}
	}

	/// <summary>
	/// Each line the engine logs, errors too, goes to the log tab and the log window, and the
	/// runtime lists take up what it tells of.
	/// </summary>
	private void ShowEngineLine(object sender, string line)
	{
		this.txtDebugger.AppendText(line + Environment.NewLine);
		if (Program.Library != null && !Program.Library.IsDisposed)
		{
			Program.Library.AddLine(line);
		}
		this.botPanel.Refresh();
		this.groupPanel.Refresh();
	}

	private void ShowCaptcha(telvevik.pikabot.YahooBot bot, string imageLocation, string captchaUrl)
	{
		this.botPanel.ShowCaptcha(bot, imageLocation, captchaUrl);
		this.MainTabs.SelectedTab = this.botsTab;
	}

	/// <summary>
	/// Stops the engine if it runs; harmless when it is stopped.
	/// </summary>
	private void StopEngine(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		if (this.BotEngine.EngineState != telvevik.pikabot.botengine.Engine.EngineStateType.Stopped)
		{
			this.ResetAfterStop(sender, e);
		}
	}

	#endregion

	#region Help

	private void helpContents_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		MainForm.OpenAddress(telvevik.Products.Strings.HelpURL);
	}

	private void support_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		MainForm.OpenAddress(telvevik.Products.Strings.SupportURL);
	}

	/// <summary>
	/// Opens address in the browser, through TELVEVIK_HOSTS like every connection. Mono's
	/// Process.Start finds no browser for an address, so there xdg-open is asked to open it.
	/// </summary>
	private static void OpenAddress(string address)
	{
		string target = telvevik.net.HostMap.Resolve(new Uri(address)).ToString();
		if (Environment.OSVersion.Platform == PlatformID.Unix)
		{
			System.Diagnostics.Process.Start("xdg-open", target);
		}
		else
		{
			System.Diagnostics.Process.Start(target);
		}
	}

	/// <summary>
	/// Links 1 to 3 start the tutorials of the same order.
	/// </summary>
	private void link_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.ShowTutorialWindow(new ConfigStore.SearchArgs(Array.IndexOf(new object[] { this.cmdLink1, this.cmdLink2, this.cmdLink3 }, sender)));
	}

	/// <summary>
	/// F10 switches to the list (MenuCommand.SwitchToList): the item list of the Responses tab
	/// takes the focus.
	/// </summary>
	private void properties_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		this.MainTabs.SelectedTab = this.ResponsesTab;
		this.ResponseList.Focus();
	}

	private void cmdAcercaDe_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	/// <summary>
	/// Turns starting with the system on or off; the setting keeps it.
	/// </summary>
	private void startupOption_Click(object sender, Nevron.UI.WinForm.Controls.CommandEventArgs e)
	{
		AppSettings.Preferences.StartupOption.SetEnabled(!AppSettings.Preferences.StartupOption.IsEnabled());
		this.cmdStartupOption.Checked = AppSettings.Preferences.StartupOption.IsEnabled();
	}

	/// <summary>
	/// The Nevron stand-in paints no skin; the skin menu marks its default entry while no skin is
	/// applied.
	/// </summary>
	internal void ApplySkin(Nevron.UI.WinForm.Controls.NSkin skin)
	{
		this.cmdViewOptions.Commands[0].Checked = (skin == null);
	}

	#endregion
}
