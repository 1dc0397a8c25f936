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
	public delegate void StatusDelegate(string p0, string p1);

	public delegate void ControlEnabledDelegate(System.Windows.Forms.Control p0, bool p1);

	public delegate void CommandEnabledDelegate(Nevron.UI.WinForm.Controls.NCommand p0, bool p1);

	/// <summary>
	/// Matches OnResponsesLoaded, so a worker thread can pass a compile result to it through
	/// Control.Invoke.
	/// </summary>
	private delegate bool ResponseLoadHandler(telvevik.pikabot.botengine.ResponseFile.CompileError p0);

	public delegate void ActionCallback(object p0);

	private void ResetAfterStop(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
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
		if (this.MainTabControl.SelectedTab == this.BotGroupsTab2 || this.MainTabControl.SelectedTab == this.BotsTab)
		{
			this.ResponseList.Enabled = true;
		}
		this.rightPanel.Enabled = true;
		this.leftPanel.Enabled = true;
		this.BotEngine.Stop();
		this.BotController.SetEditableAppearance();
		this.ToggleFindReplace(@as, by);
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

	private void StopAndReset(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
	{
		// Restart is a full stop-and-reset followed by a fresh run, so the engine never restarts
		// with leftover action labels or panel state.
		this.ResetAfterStop(@as, by);
		this.RunEngine(@as, by);
	}

	private void ActionButtonClicked(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
	{
		string a = string.Empty;
		Nevron.UI.WinForm.Controls.NCommand nCommand = (Nevron.UI.WinForm.Controls.NCommand)@as;
		a = nCommand.Properties.Text;
		// Takes element 1 of the caption split on the action prefix. For the caption prefix plus
		// "3" this yields "3", and engine action 3 fires. Convert.ToInt32 throws FormatException
		// if that part is not a number.
		this.BotEngine.ActionButtonClick(Convert.ToInt32(telvevik.Core.Split(a, ResourceStringLoader.GetString(-1425459279))[1]));
	}

	private void StartResponseLoad(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
	{
		// The two loaders differ only in the boolean passed to LoadRemoteResponses: false here,
		// true for reload. Each call replaces the workerThread reference.
		this.workerThread = new Thread(new ParameterizedThreadStart(this.LoadRemoteResponses));
		this.workerThread.Start(false);
	}

	private void StartResponseReload(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
	{
		this.workerThread = new Thread(new ParameterizedThreadStart(this.LoadRemoteResponses));
		this.workerThread.Start(true);
	}

	private void ShowLogWindow(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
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

	private void ImportResponseFile(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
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
			// Yes saves first and then imports. No imports and drops the edits. Cancel aborts
			// before the file dialog opens.
			switch (dialogResult)
			{
			case DialogResult.Yes:
				this.SaveResponseFile(@as, by);
				break;
			case DialogResult.Cancel:
				return;
			}
		}
		if (this.importFileDialog.ShowDialog() == DialogResult.OK)
		{
			this.ClearResponseFile(null, by);
			AppSettings.StatusText = string.Empty;
			// The form is disabled while the importer fills the condition, effect, trigger,
			// variable, bot and group collections, which it receives by ref.
			base.Enabled = false;
			string[] array = File.ReadAllLines(this.importFileDialog.FileName);
			telvevik.pikabot.botengine.YRBImporter.Import(this.GetResponseFile(), array, ref this.Conditions, ref this.Effects, ref this.triggers, ref this.Variables, ref this.Bots, ref this.botGroups, this.UiInvoker, AppSettings.Preferences.EndpointSettings.PrimaryServer, AppSettings.Preferences.EndpointSettings.SecondaryServer);
			this.OnResponsesLoaded(null);
			base.Enabled = true;
			// Imported content has not been written to a response file yet, so the document is
			// marked modified.
			this.SetModified(true);
			this.RefreshResponseEditor(@as, by);
			this.UpdateResponseView(@as, by);
		}
	}

	private void StartBotWorker(object @as, EventArgs by)
	{
		// CancelAsync only requests cancellation. If the worker is still busy, RunWorkerAsync
		// throws InvalidOperationException, the empty catch swallows it, and this run is skipped.
		// The current editor text is the worker argument.
		this.refreshTimer.Stop();
		if (this.botWorker.IsBusy)
		{
			this.botWorker.CancelAsync();
		}
		try
		{
			this.botWorker.RunWorkerAsync(this.BotController.GetText());
		}
		catch
		{
		}
	}

	private void LoadResponsesWorker(object @as, DoWorkEventArgs by)
	{
		// Compiles on the worker thread. Invoke then runs OnResponsesLoaded on the UI thread and
		// blocks this thread until it returns.
		telvevik.pikabot.botengine.ResponseFile.CompileError result = telvevik.pikabot.botengine.Responses.Load(this.GetResponseFile(), by.Argument.ToString(), this.CurrentResponseInfo, telvevik.pikabot.botengine.Responses.ResponseFileFormat.Client, this.UiInvoker);
		MainForm.ResponseLoadHandler @do = new MainForm.ResponseLoadHandler(this.OnResponsesLoaded);
		object[] args = new object[]
		{
			result
		};
		base.Invoke(@do, args);
	}

	private void OnMainTabChanged(object @as, EventArgs by)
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
		else if (this.MainTabs.SelectedTab == this.ConditionsTab)
		{
			if (this.conditionsTabCallback != null)
			{
				this.conditionsTabCallback(null);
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
		// NewResponseCommand is enabled or the inner tab is neither bots nor bot groups. Delete
		// and Duplicate also need a selected item.
		if (this.MainTabs.SelectedTab == this.ResponsesTab && (this.NewResponseCommand.Enabled || (!this.NewResponseCommand.Enabled && this.MainTabControl.SelectedTab != this.BotGroupsTab2 && this.MainTabControl.SelectedTab != this.BotsTab)))
		{
			this.SetCommandEnabled(MenuCommand.AddResponse, true);
			if (this.ResponseList.SelectedItems.Count > 0)
			{
				this.SetCommandEnabled(MenuCommand.DeleteResponse, true);
				this.SetCommandEnabled(MenuCommand.DuplicateResponse, true);
			}
		}
	}

	private void MoveResponse(object @as, EventArgs by)
	{
		int selectedIndex = this.ResponseList.SelectedIndex;
		telvevik.pikabot.botengine.Responses responses = null;
		// The sender chooses the direction: DeleteResponseButton moves the selected item to the
		// bottom, any other sender to the top. Conditions, effects and variables also move inside
		// the response editor. Triggers, bots and groups only move in the list and the collection.
		switch (this.MainTabControl.SelectedIndex)
		{
		case 0:
			responses = this.Conditions;
			if (@as == this.DeleteResponseButton)
			{
				this.ResponseEditorInstance.MoveConditionToBottom(selectedIndex);
			}
			else
			{
				this.ResponseEditorInstance.MoveConditionToTop(selectedIndex);
			}
			break;
		case 1:
			responses = this.Effects;
			if (@as == this.DeleteResponseButton)
			{
				this.ResponseEditorInstance.MoveEffectToBottom(selectedIndex);
			}
			else
			{
				this.ResponseEditorInstance.MoveEffectToTop(selectedIndex);
			}
			break;
		case 2:
			responses = this.Variables;
			if (@as == this.DeleteResponseButton)
			{
				this.ResponseEditorInstance.MoveVariableToBottom(selectedIndex);
			}
			else
			{
				this.ResponseEditorInstance.MoveVariableToTop(selectedIndex);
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
		if (@as == this.DeleteResponseButton)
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
		this.ResponseList.SelectedIndex = ((@as == this.DeleteResponseButton) ? (this.ResponseList.Items.Count - 1) : 0);
	}

	private void LoadLastFile(object @as, EventArgs by)
	{
		// The last path is read from the registry only when the ShowTimestamps flag is set. The
		// engine starts automatically only when VerboseLogging is set and ReloadCommand is enabled
		// after the open.
		if (AppSettings.Preferences.FeatureFlags.ShowTimestamps)
		{
			string text = telvevik.Registry.GetString(ResourceStringLoader.GetString(-1425464053), ResourceStringLoader.GetString(-1425464040), string.Empty);
			if (File.Exists(text))
			{
				this.OpenResponseFile(text);
				if (AppSettings.Preferences.FeatureFlags.VerboseLogging && this.ReloadCommand.Enabled)
				{
					this.RunEngine(@as, null);
				}
			}
		}
		// The splash window is disposed and cleared whether or not a file was opened.
		Program.SplashWindow.Dispose();
		Program.SplashWindow = null;
	}

	private void OnKeyShortcut(object @as, KeyEventArgs by)
	{
		// The key handler panel sees every key first. Function keys are mapped only when no
		// modifier is held, and F9 starts the engine directly.
		this.keyHandlerPanel.HandleKeyDown(@as, by);
		if (by.Modifiers == Keys.None)
		{
			switch (by.KeyCode)
			{
			case Keys.F2:
				this.HandleF2Command(@as, null);
				break;
			case Keys.F3:
				this.HandleF3Command(@as, null);
				break;
			case Keys.F4:
				this.HandleF4Command(@as, null);
				break;
			case Keys.F5:
				this.HandleF5Command(@as, null);
				break;
			case Keys.F6:
				this.HandleF6Command(@as, null);
				break;
			case Keys.F7:
				this.HandleF7Command(@as, null);
				break;
			case Keys.F8:
				this.HandleF8Command(@as, null);
				break;
			case Keys.F9:
				this.RunEngine(@as, null);
				break;
			case Keys.F10:
				this.HandleF10Command(@as, null);
				break;
			case Keys.F11:
				this.HandleF11Command(@as, null);
				break;
			case Keys.F12:
				this.HandleF12Command(@as, null);
				break;
			}
		}
	}

	private void ToggleAutoSave(object @as, Nevron.UI.WinForm.Controls.CommandEventArgs by)
	{
		// The new checked state is stored in RestoreLayout and the registry. Editor highlighting
		// is turned off while it is checked.
		this.saveOnExitCommand.Checked = !this.saveOnExitCommand.Checked;
		AppSettings.Preferences.GeneralSettings.RestoreLayout = this.saveOnExitCommand.Checked;
		telvevik.Registry.SetBoolean(ResourceStringLoader.GetString(-1425464688), ResourceStringLoader.GetString(-1425472052), this.saveOnExitCommand.Checked);
		this.BotController.SetHighlightingEnabled(!this.saveOnExitCommand.Checked);
	}
}
