/*
 * Handles the main window's list editing, status bar, remote response downloads, update checks and
 * event subscriptions, as one part of MainForm. Renames and reorders act on the list of the
 * selected tab and its matching Responses collection together. The isReordering flag stops
 * RefreshResponseEditor from reloading an editor while list items are being swapped or replaced.
 * Setters that check InvokeRequired let background work such as LoadRemoteResponses update the UI.
 * Update checking goes through Updater callbacks: check result, progress, finish, run. The Add and
 * Remove handler pairs at the end subscribe callers to the form's callback delegates under a lock.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik.controls.progressbar;
using telvevik.net;
using telvevik.pikabot.botengine;
using telvevik.Products;

public sealed partial class MainForm : NForm
{
	#region Construction

	internal Engine BotEngine;
	internal ResponseInfo CurrentResponseInfo = new ResponseInfo();
	internal Conditions Conditions;
	internal Effects Effects;
	internal Variables Variables;
	internal Triggers triggers;
	internal Bots Bots;
	internal BotGroups botGroups;
	private System.ComponentModel.ISynchronizeInvoke UiInvoker;
	private UpdateManager Updater;
	private System.Threading.Thread workerThread;
	private bool isReordering;
	private bool isModified;
	private bool downloadStarted;
	private FormWindowState previousWindowState;
	private NCommand ActiveCommand;
	private int SelectedConditionIndex = -1;
	private int SelectedEffectIndex = -1;
	private int SelectedTriggerIndex = -1;
	private int SelectedVariableIndex = -1;
	private int SelectedBotIndex = -1;
	private int SelectedBotGroupIndex = -1;
	internal ActionPanel actionPanelOne = new ActionPanel();
	internal KeyHandlerPanel keyHandlerPanel = new KeyHandlerPanel();
	internal BotPanel botPanel = new BotPanel();
	internal GroupPanel groupPanel = new GroupPanel();

	private ActionCallback newFileCallback, savedCallback, FileNameChanged, closingCallback, closedCallback, selectionCallback,
		stopCallback, responsesTabCallback, codeTabCallback, effectsTabCallback, variablesTabCallback, botsTabCallback,
		botGroupsTabCallback, logTabCallback, updateCallback, errorCallback, warningCallback, infoCallback, progressCallback,
		completedCallback, StateChanged, EngineStarted, EngineStopped, ResponsesLoaded, ResponsesCleared, ConditionsChanged,
		ConditionRenamed, ConditionEdited, ResponseAdded, ResponseRemoved, responseRemovedCallback, variableAddedCallback, VariableRenamed, TriggerRenamed, BotRenamed,
		BotGroupRenamed, ResponseSelected, ResponseEdited, DirtyChanged, StatusMessageChanged, ErrorMessageChanged,
		BotSelected, BotDeselected, EffectEdited, EffectRenamed;

	public MainForm()
	{
		InitializeComponent();
		UiInvoker = this;
		BotEngine = new Engine(this);
		Updater = new UpdateManager(this);
		Updater.CheckCompleted += HandleUpdateCheckResult;
		Updater.DownloadProgress += ReportUpdateProgress;
		Updater.DownloadCompleted += FinishUpdate;
		Updater.UpdateReady += RunUpdate;
		notyIcon.DoubleClick += ToggleMinimizeToTray;
		JoinEngine();
		Panel1.Resize += ResizeListPanel;
		foreach (ResponseEditorBase editor in new ResponseEditorBase[] { ConditionsView, EffectsView, VariablesView, TriggersView, BotsView, BotGroupsView })
		{
			editor.AddRenameHandler(ValidateItemName);
		}
	}

	/// <summary>
	/// The names the code gives some of the designer's controls.
	/// </summary>
	private NStatusBar MainStatusBar { get { return lblStatus; } }
	private telvevik.controls.MxProgressBar StatusProgressBar { get { return ProgressBar1; } }
	private NMenuBar MenuBar { get { return mainMenu; } }
	private Panel BusyOverlay { get { return pnlMain; } }
	private NTextBox CommentsBox { get { return txtLog; } }
	private Panel ListContainer { get { return Panel1; } }
	private NCommand SyncCommand { get { return cmdLoadResponses; } }
	private NCommand ForceSyncCommand { get { return cmdReloadResponses; } }
	internal Form SmallTitle { get { return this; } }

	/// <summary>
	/// Takes the collections of CurrentResponseInfo into the form's fields and hands them to the
	/// editors, after every load, clear and import.
	/// </summary>
	private void BindCollections()
	{
		Conditions = CurrentResponseInfo.Conditions;
		Effects = CurrentResponseInfo.Effects;
		Variables = CurrentResponseInfo.Variables;
		triggers = CurrentResponseInfo.Triggers;
		Bots = CurrentResponseInfo.Bots;
		botGroups = CurrentResponseInfo.BotGroups;
		ConditionsView.SetConditions(Conditions);
		ConditionsView.SetTriggers(triggers);
		ConditionsView.SetBotGroups(botGroups);
		ConditionsView.SetConditionOwner(TriggersView);
		EffectsView.SetEffects(Effects);
		EffectsView.SetTriggers(triggers);
		EffectsView.SetConditionOwner(TriggersView);
		VariablesView.SetVariables(Variables);
		VariablesView.SetOwner(TriggersView);
		TriggersView.SetConditions(Conditions);
		TriggersView.SetEffects(Effects);
		TriggersView.SetVariables(Variables);
		BotGroupsView.SetBotCollection(Bots);
	}

	/// <summary>
	/// Start-up work the designer leaves: the checkable commands from the settings, the licence
	/// banner, an empty document, the skin menu and the server-date check.
	/// </summary>
	private void frmPrincipal_Load(object sender, EventArgs e)
	{
		highlightingCommand.Checked = AppSettings.Preferences.GeneralSettings.RestoreLayout;
		ScriptEditor.SetHighlightingDisabled(!highlightingCommand.Checked);
		cmdStartupOption.Checked = AppSettings.Preferences.StartupOption.IsEnabled();
		UpdateTrialBanner();
		ClearResponses(null, null);
		SetCommandEnabled(MenuCommand.BotEngine, true);
		SkinMenuBuilder.BuildSkinCommands(cmdViewOptions);
		// The server's date is checked against the clock. Its answer comes on a worker thread and is
		// handled on this one while the window is open.
		HTTPWorker dateCheck = new HTTPWorker(null, string.Empty);
		dateCheck.DownloadCompleted += (x, content, uri, cookies, state) => { if (IsHandleCreated) BeginInvoke(new HTTPWorker.DownloadCompletedHandler(CheckLicenseDate), x, content, uri, cookies, state); };
		dateCheck.DownloadError += (x, error, state) => { if (IsHandleCreated) BeginInvoke(new HTTPWorker.DownloadErrorHandler(ShowDownloadError), x, error, state); };
		dateCheck.DoAsyncGet(telvevik.Products.Strings.DateCheckURL);
	}

	/// <summary>
	/// The menu and toolbar commands behind each MenuCommand value the form switches.
	/// </summary>
	private NCommand[] CommandsOf(MenuCommand command)
	{
		switch (command)
		{
			case MenuCommand.SaveFile: return new NCommand[] { cmdGuardar, tbSave };
			case MenuCommand.SaveAsFile: return new NCommand[] { cmdGuardarComo };
			case MenuCommand.Undo: return new NCommand[] { cmdDeshacer, tbUndo };
			case MenuCommand.Redo: return new NCommand[] { cmdRehacer, tbRedo };
			case MenuCommand.Cut: return new NCommand[] { Cut, tbCut };
			case MenuCommand.Copy: return new NCommand[] { Copy, tbCopy };
			case MenuCommand.Paste: return new NCommand[] { cmdPaste, tbPaste };
			case MenuCommand.SelectAll: return new NCommand[] { cmdSelectAll };
			case MenuCommand.FindReplace: return new NCommand[] { cmdBuscar };
			case MenuCommand.GUIBotMaker: return new NCommand[] { cmdShowResponsesTab };
			case MenuCommand.ViewConditions: return new NCommand[] { cmdShowConditionsPage };
			case MenuCommand.ViewEffects: return new NCommand[] { cmdShowEffectsPage };
			case MenuCommand.ViewVariables: return new NCommand[] { cmdShowVariablesPage };
			case MenuCommand.ViewTriggers: return new NCommand[] { cmdShowTriggersPage };
			case MenuCommand.ViewBots: return new NCommand[] { cmdShowBotsPage };
			case MenuCommand.ViewBotGroups: return new NCommand[] { cmdShowBotGroupsPage };
			case MenuCommand.AddResponse: return new NCommand[] { cmdAdd, tbAdd };
			case MenuCommand.DeleteResponse: return new NCommand[] { cmdRemove, tbRemove };
			case MenuCommand.DuplicateResponse: return new NCommand[] { cmdCopyItem, tbCopyItem };
			case MenuCommand.Reset: return new NCommand[] { cmdRename, tbRename };
			case MenuCommand.Reload: return new NCommand[] { cmdRefresh, tbRefresh };
			case MenuCommand.ChangeResponse: return new NCommand[] { EditCommand };
			case MenuCommand.BotEngine: return new NCommand[] { cmdRun };
			case MenuCommand.Run: return new NCommand[] { cmdRunEngine, tbRunEngine };
			case MenuCommand.Pause: return new NCommand[] { cmdPause, tbPause };
			case MenuCommand.Stop: return new NCommand[] { cmdStop, tbStop };
			case MenuCommand.Restart: return new NCommand[] { cmdRestart, tbRestart };
			case MenuCommand.Action1: return new NCommand[] { cmdAction1, tbAction1 };
			case MenuCommand.Action2: return new NCommand[] { cmdAction2, tbAction2 };
			case MenuCommand.Action3: return new NCommand[] { cmdAction3, tbAction3 };
			case MenuCommand.Action4: return new NCommand[] { cmdAction4, tbAction4 };
			case MenuCommand.Action5: return new NCommand[] { cmdAction5, tbAction5 };
			case MenuCommand.InteractiveUpdate: return new NCommand[] { cmdCheckUpdates };
		}
		return new NCommand[0];
	}

	internal void SetCommandEnabled(MenuCommand x, bool o)
	{
		foreach (NCommand command in CommandsOf(x))
		{
			SetCommandEnabled(command, o);
		}
	}

	/// <summary>
	/// An edition bought in place of the trial's is activated; a paid-for one, with a bot limit,
	/// is licensed. Neither holds during the trial.
	/// </summary>
	private bool IsActivated()
	{
		return telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition != EditionCatalog.TrialEdition;
	}

	private bool IsLicensed()
	{
		return IsActivated() && telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition != EditionCatalog.FreeEdition;
	}

	private Response GetSelected(Responses collection)
	{
		int index = ResponseList.SelectedIndex;
		return (index >= 0 && index < collection.Count) ? collection[index] : null;
	}

	private Response GetSelectedCondition() { return GetSelected(Conditions); }
	private Response GetSelectedEffect() { return GetSelected(Effects); }
	private Response GetSelectedVariable() { return GetSelected(Variables); }
	private Response GetSelectedTrigger() { return GetSelected(triggers); }
	private Response GetSelectedBot() { return GetSelected(Bots); }
	private Response GetSelectedBotGroup() { return GetSelected(botGroups); }

	/// <summary>
	/// The lowest number n from 1 for which no item of collection is named prefix + n.
	/// </summary>
	private int GetNextIndex(Responses collection, string prefix)
	{
		int n = 1;
		while (FindResponse(collection, prefix + n) != null)
		{
			n++;
		}
		return n;
	}

	/// <summary>
	/// A name no item of collection has: the kind of its items followed by the next free number.
	/// </summary>
	private string GetNextName(Responses collection)
	{
		string prefix = collection.GetType().Name.TrimEnd('s') + " ";
		return prefix + GetNextIndex(collection, prefix);
	}

	private static Response FindResponse(Responses collection, string name)
	{
		foreach (Response response in collection)
		{
			if (response.Name == name)
			{
				return response;
			}
		}
		return null;
	}

	#endregion

	#region Editing Operations

	/// <summary>
	/// Next index for the triggers collection, found by GetNextIndex using a resource-loaded
	/// prefix.
	/// </summary>
	private int TriggersIndex()
	{
		return GetNextIndex(triggers, ResourceStringLoader.GetString(-1425460793));
	}

	private string TriggersLabel()
	{
		return GetNextName(triggers);
	}

	/// <summary>
	/// The number in this title comes from BotsIndex, which counts the Bots collection, not from
	/// TriggersIndex.
	/// </summary>
	private string TriggersTitle()
	{
		return string.Concat(ResourceStringLoader.GetString(-1425457612), BotsIndex());
	}

	private int BotsIndex()
	{
		return GetNextIndex(Bots, ResourceStringLoader.GetString(-1425457791));
	}

	private string BotsLabel()
	{
		return GetNextName(Bots);
	}

	/// <summary>
	/// The number in this title comes from BotGroupsIndex, which uses botGroups.
	/// </summary>
	private string BotsTitle()
	{
		return string.Concat(ResourceStringLoader.GetString(-1425457601), BotGroupsIndex());
	}

	private int BotGroupsIndex()
	{
		return GetNextIndex(botGroups, ResourceStringLoader.GetString(-1425457649));
	}

	private string BotGroupsLabel()
	{
		return GetNextName(botGroups);
	}

	/// <summary>
	/// Writes the edited condition into the slot of the list's selected row, so a row must be
	/// selected. ConditionEdited then receives the condition's text.
	/// </summary>
	private void SetCondition(object sender, telvevik.pikabot.botengine.conditions.Condition condition)
	{
		Conditions[ResponseList.SelectedIndex] = condition;
		if ((ConditionEdited != null))
		{
			ConditionEdited(condition.ToString());
		}
	}

	/// <summary>
	/// Writes the edited effect into the slot of the selected row, then raises EffectEdited with
	/// its text.
	/// </summary>
	private void SetEffect(object sender, telvevik.pikabot.botengine.effects.Effect effect)
	{
		Effects[ResponseList.SelectedIndex] = effect;
		if ((EffectEdited != null))
		{
			EffectEdited(effect.ToString());
		}
	}

	/// <summary>
	/// Replaces the selected row's text with the new name, then raises one event chosen by the
	/// editor's exact runtime type. Subclasses of these editors match no branch.
	/// </summary>
	private void OnItemRenamed(object sender, string name)
	{
		// Keeps RefreshResponseEditor from reloading the editor while the list item is replaced.
		isReordering = true;
		if ((ResponseList.SelectedIndex != -1))
		{
			ResponseList.Items[ResponseList.SelectedIndex] = new NListBoxItem(name);
		}
		isReordering = false;
		if ((sender.GetType() == typeof(ConditionEditor)))
		{
			if ((ConditionRenamed != null))
			{
				ConditionRenamed(name);
			}
		}
		else if ((sender.GetType() == typeof(BotListControl)))
		{
			if ((EffectRenamed != null))
			{
				EffectRenamed(name);
			}
		}
		else if ((sender.GetType() == typeof(VariableEditor)))
		{
			if ((VariableRenamed != null))
			{
				VariableRenamed(name);
			}
		}
		else if ((sender.GetType() == typeof(ConditionOwner)))
		{
			if ((TriggerRenamed != null))
			{
				TriggerRenamed(name);
			}
		}
		else if ((sender.GetType() == typeof(NameEditor)))
		{
			if ((BotRenamed != null))
			{
				BotRenamed(name);
			}
		}
		else if (((sender.GetType() == typeof(BotMembershipEditor)) & (BotGroupRenamed != null)))
		{
			BotGroupRenamed(name);
		}
	}

	/// <summary>
	/// Rename check run before a name is accepted. Setting e.Cancel rejects the name. Checks run in
	/// order: a reserved name compared in lower case, then an empty name, two forbidden substrings
	/// or a regex match (beep only), then a tab-specific rule, then duplicates.
	/// </summary>
	private void ValidateItemName(object x, string b, telvevik.pikabot.Canceller e)
	{
		string a = ResourceStringLoader.GetString(-1425457634);
		if ((b.ToLower() == ResourceStringLoader.GetString(-1425457206)))
		{
			e.Cancel = true;
			MessageBox.Show(ResourceStringLoader.GetString(-1425457195), ResourceStringLoader.GetString(-1425457229), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}

		if ((((b == string.Empty) | b.Contains(ResourceStringLoader.GetString(-1425457274)) | b.Contains(ResourceStringLoader.GetString(-1425457266))) | Regex.IsMatch(b, a)))
		{
			e.Cancel = true;
			SystemSounds.Beep.Play();
			return;
		}

		Responses c = null;

		// Picks the collection behind the active tab. Only the bot groups tab (5) has an extra
		// name rule.
		switch (MainTabControl.SelectedIndex)
		{
			case 0:
				c = Conditions;
				break;
			case 1:
				c = Effects;
				break;
			case 2:
				c = Variables;
				break;
			case 3:
				c = triggers;
				break;
			case 4:
				c = Bots;
				break;
			case 5:
				if ((telvevik.Core.IsMatch(b, ResourceStringLoader.GetString(-1425457258))))
				{
					e.Cancel = true;
					MessageBox.Show(ResourceStringLoader.GetString(-1425457312), ResourceStringLoader.GetString(-1425457229), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}

				c = botGroups;
				break;
		}

		// The duplicate check compares names exactly, so case matters. It skips the selected row
		// because that row is the item being renamed. With no selection it is skipped altogether.
		if ((ResponseList.SelectedIndex != -1))
		{
			for (int i = 0; (i <= (c.Count - 1)); i++)
			{
				if ((i != ResponseList.SelectedIndex))
				{
					if (((c[i].Name == b)))
					{
						MessageBox.Show(ResourceStringLoader.GetString(-1425457282), ResourceStringLoader.GetString(-1425457229), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						e.Cancel = true;
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs after each change. It marks the document modified and mirrors CanUndo and CanRedo onto
	/// the menu commands.
	/// </summary>
	private void UpdateUndoRedoState(object sender, EventArgs e)
	{
		SetModified(true);
		if (ScriptEditor.CanUndo())
		{
			SetCommandEnabled(MenuCommand.Undo, true);
		}
		else
		{
			SetCommandEnabled(MenuCommand.Undo, false);
		}

		if (ScriptEditor.CanRedo())
		{
			SetCommandEnabled(MenuCommand.Redo, true);
		}
		else
		{
			SetCommandEnabled(MenuCommand.Redo, false);
		}

		// Stop followed by Start restarts refreshTimer's countdown, so a burst of edits leads to
		// one tick after the last of them.
		refreshTimer.Stop();
		refreshTimer.Start();
	}

	/// <summary>
	/// Shows the current undo and redo counts in the first and second status panels.
	/// </summary>
	private void UpdateStatusCounts(object sender, EventArgs e)
	{
		statusPanelFirst.Text = string.Concat(ResourceStringLoader.GetString(-1425457314), ScriptEditor.CaretLine());
		statusPanelSecond.Text = string.Concat(ResourceStringLoader.GetString(-1425457367), ScriptEditor.CaretColumn());
	}
	#endregion

	#region Progress

	public void ShowStatus(string a)
	{
		SetStatus(a, string.Empty);
	}

	/// <summary>
	/// When called off the UI thread, it re-invokes itself through Invoke, which blocks until the
	/// UI thread has run it. The text goes into both Tag and Text, and o becomes the tooltip.
	/// Drawing is held between HaltDraw and ResumeDraw, then the bar is refreshed once.
	/// </summary>
	public void SetStatus(string x, string o)
	{
		if (InvokeRequired)
		{
			StatusDelegate a = SetStatus;
			object[] b = new object[] { x, o };
			Invoke(a, b);
			return;
		}
		telvevik.Core.HaltDraw(MainStatusBar);
		StatusPanel.Tag = x;
		StatusPanel.Text = x;
		StatusPanel.ToolTipText = o;
		telvevik.Core.ResumeDraw(MainStatusBar);
		MainStatusBar.Refresh();
	}

	/// <summary>
	/// The setters below use the same Invoke pattern so worker threads can change controls.
	/// </summary>
	public void SetControlEnabled(Control x, bool o)
	{
		if (InvokeRequired)
		{
			ControlEnabledDelegate a = SetControlEnabled;
			object[] b = new object[] { x, o };
			Invoke(a, b);
			return;
		}
		x.Enabled = o;
	}

	public void SetCommandEnabled(NCommand x, bool o)
	{
		if (InvokeRequired)
		{
			CommandEnabledDelegate a = SetCommandEnabled;
			object[] b = new object[] { x, o };
			Invoke(a, b);
			return;
		}
		x.Enabled = o;
	}

	public void SetProgressVisible(bool x)
	{
		if (InvokeRequired)
		{
			telvevik.BooleanDelegate a = SetProgressVisible;
			object[] b = new object[] { x };
			Invoke(a, b);
			return;
		}
		StatusProgressBar.Visible = x;
	}

	/// <summary>
	/// Values are passed straight to StatusProgressBar, so callers set Maximum before values that
	/// exceed the old one.
	/// </summary>
	public void SetProgressValue(int x)
	{
		if (InvokeRequired)
		{
			telvevik.IntegerDelegate a = SetProgressValue;
			object[] b = new object[] { x };
			Invoke(a, b);
			return;
		}
		StatusProgressBar.Value = x;
	}

	public void SetProgressMaximum(int x)
	{
		if (InvokeRequired)
		{
			telvevik.IntegerDelegate a = SetProgressMaximum;
			object[] b = new object[] { x };
			Invoke(a, b);
			return;
		}
		StatusProgressBar.Maximum = x;
	}
	#endregion

	#region Handlers

	/// <summary>
	/// SwapResponseAt leaves the selection at the original row, and the decrement then moves it
	/// onto the item's new position. For example, with row 3 selected, rows 3 and 2 are swapped,
	/// the selection is reset to 3, then becomes 2.
	/// </summary>
	private void MoveResponseUp(object sender, EventArgs e)
	{
		SwapSelectedResponses(ResponseList.SelectedIndex, (ResponseList.SelectedIndex - 1));
		ResponseList.SelectedIndex -= 1;
		OnEditorDataChanged(sender, e);
	}

	private void MoveResponseDown(object sender, EventArgs e)
	{
		SwapSelectedResponses(ResponseList.SelectedIndex, (ResponseList.SelectedIndex + 1));
		ResponseList.SelectedIndex += 1;
		OnEditorDataChanged(sender, e);
	}

	/// <summary>
	/// Swaps two rows on the active tab. On tabs 0 to 2 the shared TriggersView is told
	/// to swap too, using indices one higher. List rows 2 and 3 become editor positions 3 and 4.
	/// </summary>
	private void SwapSelectedResponses(int x, int o)
	{
		switch (MainTabControl.SelectedIndex)
		{
			case 0:
				SwapResponseAt(Conditions, x, o);
				TriggersView.SwapConditions(x + 1, o + 1);
				break;
			case 1:
				SwapResponseAt(Effects, x, o);
				TriggersView.SwapEffects(x + 1, o + 1);
				break;
			case 2:
				SwapResponseAt(Variables, x, o);
				TriggersView.SwapVariables(x + 1, o + 1);
				break;
			case 3:
				SwapResponseAt(triggers, x, o);
				break;
			case 4:
				SwapResponseAt(Bots, x, o);
				break;
			case 5:
				SwapResponseAt(botGroups, x, o);
				break;
		}
	}

	/// <summary>
	/// Swaps both the collection entries and the list items so they stay aligned. isReordering
	/// silences RefreshResponseEditor during the swap.
	/// </summary>
	private void SwapResponseAt(Responses a, int x, int o)
	{
		Response b = a[x];
		a[x] = a[o];
		a[o] = b;
		isReordering = true;
		NListBoxItem c = ResponseList.Items[x];
		ResponseList.Items[x] = ResponseList.Items[o];
		ResponseList.Items[o] = c;
		isReordering = false;
		// The selection is reset after isReordering is cleared, so any reload triggered here runs
		// normally.
		ResponseList.SelectedIndex = x;
	}

	private void ResizeListPanel(object sender, EventArgs e)
	{
		// Integer division: a container height of 201 gives the button a height of 100.
		MoveUpButton.Height = (ListContainer.Height / 2);
	}

	/// <summary>
	/// Loads the selected item of the active tab into that tab's editor view and records the
	/// selected index. It then sets the commands and the position-dependent buttons.
	/// </summary>
	private void RefreshResponseEditor(object sender, EventArgs e)
	{
		// Returns early during list swaps or renames, when the selection moves only temporarily.
		if ((isReordering))
		{
			return;
		}

		Response b = null;
		ResponseEditorBase a = null;

		switch (MainTabControl.SelectedIndex)
		{
			case 0:
				b = GetSelectedCondition();
				SelectedConditionIndex = ResponseList.SelectedIndex;
				a = ConditionsView;
				break;
			case 1:
				b = GetSelectedEffect();
				SelectedEffectIndex = ResponseList.SelectedIndex;
				a = EffectsView;
				break;
			case 2:
				b = GetSelectedVariable();
				SelectedVariableIndex = ResponseList.SelectedIndex;
				a = VariablesView;
				break;
			case 3:
				b = GetSelectedTrigger();
				SelectedTriggerIndex = ResponseList.SelectedIndex;
				a = TriggersView;
				break;
			case 4:
				b = GetSelectedBot();
				SelectedBotIndex = ResponseList.SelectedIndex;
				a = BotsView;
				// While the engine is running, the bot editor is disabled. This method never
				// re-enables it.
				if ((BotEngine.EngineState != Engine.EngineStateType.Stopped))
				{
					BotsView.Enabled = false;
				}

				break;
			case 5:
				b = GetSelectedBotGroup();
				SelectedBotGroupIndex = ResponseList.SelectedIndex;
				a = BotGroupsView;
				if ((BotEngine.EngineState != Engine.EngineStateType.Stopped))
				{
					BotGroupsView.Enabled = false;
				}

				break;
		}

		if ((b != null))
		{
			CommentsBox.Text = b.Comments;
			// IsLoading is raised only while SetResponse fills the view.
			a.IsLoading = true;
			a.SetResponse(b);
			a.IsLoading = false;
		}

		SetCommandEnabled(MenuCommand.DeleteResponse, (b != null));
		SetCommandEnabled(MenuCommand.DuplicateResponse, (b != null));
		SetCommandEnabled(MenuCommand.Reset, (b != null));
		// With no selection, every item button is disabled and the later position checks are
		// skipped.
		if ((ResponseList.SelectedIndex == -1))
		{
			CommentsBox.Enabled = false;
			CommentsBox.Text = string.Empty;
			MoveUpButton.Enabled = false;
			MoveDownButton.Enabled = false;
			MoveToTopButton.Enabled = false;
			MoveToBottomButton.Enabled = false;
			return;
		}
		else
		{
			CommentsBox.Enabled = true;
		}

		// The first row disables MoveUpButton and MoveToTopButton, and the last row disables
		// MoveDownButton and MoveToBottomButton. In a one-item list, row 0 is both, so all four are
		// off.
		if ((ResponseList.SelectedIndex == 0))
		{
			MoveUpButton.Enabled = false;
			MoveToTopButton.Enabled = false;
		}
		else
		{
			MoveUpButton.Enabled = true;
			MoveToTopButton.Enabled = true;
		}

		if ((ResponseList.SelectedIndex == (ResponseList.Items.Count - 1)))
		{
			MoveDownButton.Enabled = false;
			MoveToBottomButton.Enabled = false;
		}
		else
		{
			MoveDownButton.Enabled = true;
			MoveToBottomButton.Enabled = true;
		}
	}

	private void HandleListKeyDown(object sender, KeyEventArgs e)
	{
		// Delete with a selected row reuses the delete command handler, passing null event args.
		if (((ResponseList.SelectedIndex >= 0) & (e.KeyCode == Keys.Delete)))
		{
			DeleteSelectedResponse(sender, null);
		}
	}

	private void OnPlaceholderClick(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// With unsaved changes: Yes saves then closes, No closes without saving, and Cancel aborts the
	/// close, as does a Yes whose save wrote nothing. ShutdownEngine runs on every path that lets
	/// the window close.
	/// </summary>
	private void ConfirmClose(object sender, FormClosingEventArgs e)
	{
		if ((HasUnsavedChanges()))
		{
			DialogResult c = MessageBox.Show(ResourceStringLoader.GetString(-1425457357), ResourceStringLoader.GetString(-1425459005), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
			if ((c != DialogResult.Cancel))
			{
				if ((c == DialogResult.Yes))
				{
					SaveResponseFile(sender, null);
					// A save that wrote nothing keeps the window open with its changes.
					if ((HasUnsavedChanges()))
					{
						e.Cancel = true;
						return;
					}
				}

			}
			else
			{
				e.Cancel = true;
				return;
			}
		}

		ShutdownEngine();
	}

	#endregion

	#region Updating

	/// <summary>
	/// p is converted to a bool that forces every file to download again even if it exists. UI
	/// changes go through the Invoke-aware setters, so this can run on a worker thread.
	/// </summary>
	private void LoadRemoteResponses(object p)
	{
		SetControlEnabled(MainTabs, false);
		SetControlEnabled(MainToolbar, false);
		SetControlEnabled(MenuBar, false);
		SetCommandEnabled(SyncCommand, false);
		SetCommandEnabled(ForceSyncCommand, false);
		ShowStatus(ResourceStringLoader.GetString(-1425459035));
		SetProgressValue(0);
		SetProgressVisible(true);

		bool forceDownload = Convert.ToBoolean(p);
		string myUpdates = String.Empty;
		string myDownloadPath = ResourceStringLoader.GetString(-1425459069);

		if (!(Directory.Exists(ResourceStringLoader.GetString(-1425459042))))
		{
			Directory.CreateDirectory(ResourceStringLoader.GetString(-1425459042));
		}

		// The index file downloads only when absent or when forced. If the download throws, the
		// tabs, toolbar, menu and Load commands are re-enabled, the progress bar hidden, a status is
		// shown and nothing is parsed.
		if ((!File.Exists(myDownloadPath) | forceDownload))
		{
			try
			{
				telvevik.My.Net.DownloadFile(ResourceStringLoader.GetString(-1425459089), myDownloadPath, string.Empty, string.Empty, false, 100000, true);
			}
			catch
			{
				SetControlEnabled(MainTabs, true);
				SetControlEnabled(MainToolbar, true);
				SetControlEnabled(MenuBar, true);
				SetCommandEnabled(SyncCommand, true);
				SetCommandEnabled(ForceSyncCommand, true);
				SetProgressVisible(false);
				ShowStatus(ResourceStringLoader.GetString(-1425459164));
				return;
			}
		}

		var myUpdatesContent = File.ReadAllText(myDownloadPath);

		// Without the separator, no aliases are reset and an empty myUpdates is still written to
		// the registry below.
		if ((myUpdatesContent.Contains(ResourceStringLoader.GetString(-1425459170))))
		{
			string[] myFiles = telvevik.Core.Split(myUpdatesContent, ResourceStringLoader.GetString(-1425459170));
			AppSettings.Preferences.AccountSettings.Aliases = new Hashtable();
			// Element 0 is skipped, so the count is Length - 1. With four parts, Maximum is 3 and
			// the values run 0, 1, 2 while the status shows 1 to 3 of 3.
			SetProgressMaximum((myFiles.Length - 1));
			for (int i = 1; (i <= (myFiles.Length - 1)); i++)
			{
				SetProgressValue((i - 1));
				// The version string is the text before the first marker of each entry. It names
				// both the local file and the download address.
				string myVersionString = telvevik.Core.Split(myFiles[i], ResourceStringLoader.GetString(-1425458701))[0];
				ShowStatus(string.Concat(ResourceStringLoader.GetString(-1425458693), i, ResourceStringLoader.GetString(-1425458726), (myFiles.Length - 1)));
				string myPath = (ResourceStringLoader.GetString(-1425458782) + myVersionString + ResourceStringLoader.GetString(-1425458764));
				if (((!File.Exists(myPath) | forceDownload)))
				{
					try
					{
						telvevik.My.Net.DownloadFile(ResourceStringLoader.GetString(-1425458753) + myVersionString, ResourceStringLoader.GetString(-1425458782) + myVersionString + ResourceStringLoader.GetString(-1425458764), string.Empty, string.Empty, false, 100000, true);
					}
					catch
					{
						SetControlEnabled(MainTabs, true);
						SetControlEnabled(MainToolbar, true);
						SetControlEnabled(MenuBar, true);
						SetCommandEnabled(SyncCommand, true);
						SetCommandEnabled(ForceSyncCommand, true);
						SetProgressVisible(false);
						ShowStatus(ResourceStringLoader.GetString(-1425459164));
						return;
					}
				}

				myUpdatesContent = File.ReadAllText(myPath);
				string[] myDetails = telvevik.Core.Split(myUpdatesContent, ResourceStringLoader.GetString(-1425458826));
				// Each detail after the first gives a target version and a path. After two
				// substring replacements, the path is stored in lower case as the alias key.
				for (int j = 1; j <= (myDetails.Length - 1); j++)
				{
					string myTargetVersionString = telvevik.Core.Split(myDetails[j], ResourceStringLoader.GetString(-1425458701))[0];
					string myTargetPath = telvevik.Core.Extract(myDetails[j], ResourceStringLoader.GetString(-1425458860), ResourceStringLoader.GetString(-1425458701));
					myTargetPath = myTargetPath.Replace(ResourceStringLoader.GetString(-1425458911), ResourceStringLoader.GetString(-1425458898));
					myTargetPath = myTargetPath.Replace(ResourceStringLoader.GetString(-1425458890), ResourceStringLoader.GetString(-1425458942));
					try
					{
						// Hashtable.Add throws on a duplicate key and the catch swallows it. The
						// first version for a path wins and later duplicates are left out of
						// myUpdates.
						AppSettings.Preferences.AccountSettings.Aliases.Add(myTargetPath.ToLower(), myTargetVersionString);
						myUpdates = (myUpdates + myTargetPath.ToLower() + ResourceStringLoader.GetString(-1425458934) + myTargetVersionString + ResourceStringLoader.GetString(-1425459228));
					}
					catch
					{
					}
				}
			}

		}

		SetProgressVisible(false);
		SetCommandEnabled(SyncCommand, true);
		SetCommandEnabled(ForceSyncCommand, true);
		SetControlEnabled(MainTabs, true);
		SetControlEnabled(MainToolbar, true);
		SetControlEnabled(MenuBar, true);
		// The collected path-to-version pairs are saved as one registry string.
		telvevik.Registry.SetString(ResourceStringLoader.GetString(-1425470658), ResourceStringLoader.GetString(-1425458926), myUpdates);
		ShowStatus(ResourceStringLoader.GetString(-1425458457));
	}

	/// <summary>
	/// While the form is disabled, the overlay sits on top of every other control. Otherwise it is
	/// hidden and sent behind them.
	/// </summary>
	private void UpdateBusyOverlay(object sender, EventArgs e)
	{
		if (!Enabled)
		{
			BusyOverlay.Visible = true;
			BusyOverlay.BringToFront();
			return;
		}
		BusyOverlay.Visible = false;
		BusyOverlay.SendToBack();
	}

	/// <summary>
	/// Remembers the window state before minimizing so restoring returns to it, whether maximized
	/// or normal. The taskbar entry and icon are hidden only while minimized.
	/// </summary>
	private void ToggleMinimizeToTray(object sender, EventArgs e)
	{
		if (WindowState == FormWindowState.Minimized)
		{
			WindowState = previousWindowState;
			ShowInTaskbar = true;
			ShowIcon = true;
			return;
		}
		previousWindowState = WindowState;
		WindowState = FormWindowState.Minimized;
		ShowInTaskbar = false;
		ShowIcon = false;
	}

	/// <summary>
	/// Activated or licensed shows green text. Otherwise the trial edition's tag is embedded in red
	/// text.
	/// </summary>
	private void UpdateTrialBanner()
	{
		if (IsActivated() || IsLicensed())
		{
			BotsView.LicenseLabel.Text = ResourceStringLoader.GetString(-1425458482);
			BotsView.LicenseLabel.ForeColor = Color.Green;
			return;
		}
		BotsView.LicenseLabel.Text = ResourceStringLoader.GetString(-1425458525) + telvevik.Evaluation.TrialManager.Default.trial.CurrentEdition.Tag.ToString() + ResourceStringLoader.GetString(-1425458507);
		BotsView.LicenseLabel.ForeColor = Color.Red;
	}

	private void OpenUpdateWebsite(object sender, CommandEventArgs e)
	{
		OpenAddress(telvevik.Products.Strings.TraditionalUpdateURL);
	}

	/// <summary>
	/// Disables its own command until a check result or FinishUpdate re-enables it. The marquee
	/// runs until HandleUpdateCheckResult switches back to blocks.
	/// </summary>
	private void StartInteractiveUpdate(object sender, CommandEventArgs e)
	{
		ShowStatus(ResourceStringLoader.GetString(-1425458559));
		StatusProgressBar.Visible = true;
		StatusProgressBar.Style = ProgressStyle.Marquee;
		SetCommandEnabled(MenuCommand.InteractiveUpdate, false);
		Updater.Check();
	}

	private void HandleUpdateCheckResult(UpdateManager x, UpdateCheckResponseType o, string message)
	{
		StatusProgressBar.Style = ProgressStyle.Blocks;
		switch (o)
		{
			// Clearing downloadStarted makes the first progress callback set up the bar for the
			// new download.
			case UpdateCheckResponseType.UpdateAvailable:
				downloadStarted = false;
				Updater.DownloadUpdate();
				break;
			case UpdateCheckResponseType.Error:
				ShowStatus(message);
				SetCommandEnabled(MenuCommand.InteractiveUpdate, true);
				StatusProgressBar.Visible = false;
				break;
			case UpdateCheckResponseType.NoUpdateAvailable:
				ShowStatus(ResourceStringLoader.GetString(-1425458533));
				SetCommandEnabled(MenuCommand.InteractiveUpdate, true);
				StatusProgressBar.Visible = false;
				break;
		}
	}

	/// <summary>
	/// The first call only sets up the bar and its Maximum from total. Later calls show a
	/// percentage: 512 of 2048 bytes gives 25.
	/// </summary>
	private void ReportUpdateProgress(UpdateManager x, long total, long transferred, string fileName)
	{
		if (!downloadStarted)
		{
			downloadStarted = true;
			StatusProgressBar.Visible = true;
			StatusProgressBar.Style = ProgressStyle.Blocks;
			StatusProgressBar.Maximum = total;
			ShowStatus(ResourceStringLoader.GetString(-1425458571));
		}
		else
		{
			ShowStatus(string.Format(ResourceStringLoader.GetString(-1425458609), fileName, string.Concat((int)((double)transferred / (double)total * 100d), ResourceStringLoader.GetString(-1425458638))));
		}

		StatusProgressBar.Value = (int)transferred;
	}

	private void FinishUpdate(UpdateManager x)
	{
		SetCommandEnabled(MenuCommand.InteractiveUpdate, true);
		ShowStatus(ResourceStringLoader.GetString(-1425458630));
		StatusProgressBar.Visible = false;
		StatusProgressBar.Style = ProgressStyle.Blocks;
	}

	private void RunUpdate(UpdateManager x)
	{
		Updater.Update();
	}

	/// <summary>
	/// Any download error ends the application after the message.
	/// </summary>
	private void ShowDownloadError(HTTPWorker x, Exception o, object state)
	{
		MessageBox.Show(ResourceStringLoader.GetString(-1425458665), ResourceStringLoader.GetString(-1425458274), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		Application.Exit();
	}

	/// <summary>
	/// content must read day-month-year separated by '-'. The server date is compared with today,
	/// and a gap of more than one whole day ends the application. A gap of exactly one day is
	/// accepted. Missing parts, non-numbers or an invalid date land in the catch and also exit.
	/// </summary>
	private void CheckLicenseDate(HTTPWorker x, string content, string responseUri, CookieCollection cookies, object state)
	{
		try
		{
			int myDayO;
			int myMonthO;
			int myYearO;
			myDayO = Convert.ToInt32(content.Split('-')[0]);
			myMonthO = Convert.ToInt32(content.Split('-')[1]);
			myYearO = Convert.ToInt32(content.Split('-')[2]);
			DateTime myOValue = new DateTime(myYearO, myMonthO, myDayO);
			TimeSpan myDiff = DateTime.Today.Subtract(myOValue);
			if (Math.Abs(myDiff.Days) > 1)
			{
				MessageBox.Show(ResourceStringLoader.GetString(-1425458366), ResourceStringLoader.GetString(-1425458419), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Application.Exit();
			}
		}
		catch
		{
			MessageBox.Show(ResourceStringLoader.GetString(-1425458665), ResourceStringLoader.GetString(-1425458274), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			Application.Exit();
		}
	}

	#endregion

	#region Find & Replace

	/// <summary>
	/// Keeps ChangeResponse in step with ConditionsView's enabled state. The next handler does the
	/// same for EffectsView.
	/// </summary>
	private void SyncChangeResponseCommand(object sender, EventArgs e)
	{
		SetCommandEnabled(MenuCommand.ChangeResponse, ConditionsView.Enabled);
	}

	private void SyncChangeResponseAlt(object sender, EventArgs e)
	{
		SetCommandEnabled(MenuCommand.ChangeResponse, EffectsView.Enabled);
	}

	/// <summary>
	/// Find and replace is offered only while ScriptEditor does not show a running engine.
	/// </summary>
	private void ToggleFindReplace(object sender, EventArgs e)
	{
		if (!ScriptEditor.HasTintedBackground())
		{
			SetCommandEnabled(MenuCommand.FindReplace, true);
		}
		else
		{
			SetCommandEnabled(MenuCommand.FindReplace, false);
		}
	}

	private void DisableFindReplace(object sender, EventArgs e)
	{
		SetCommandEnabled(MenuCommand.FindReplace, false);
	}

	/// <summary>
	/// When cmdRunEngine is disabled, the user must confirm first. Only Yes continues, by calling
	/// ResetAfterStop, and No or Cancel abort. The engine is stopped before the window opens.
	/// </summary>
	private void ShowTutorialWindow(ConfigStore.SearchArgs x)
	{
		if (!cmdRunEngine.Enabled)
		{
			if ((MessageBox.Show(ResourceStringLoader.GetString(-1425464089), ResourceStringLoader.GetString(-1425464132), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) == DialogResult.Yes))
			{
				ResetAfterStop(null, null);
			}
			else
			{
				return;
			}
		}

		StopEngine(null, null);
		// A closed window is disposed, so a new one is built with x. A live window is reused and
		// shown again without x.
		if ((Program.TutorialWindow == null) || (Program.TutorialWindow.IsDisposed))
		{
			Program.TutorialWindow = new ConfigStore(x);
		}

		// Owner keeps the tutorial window above the main window and minimizes it along with it.
		Program.TutorialWindow.Owner = this;
		Program.TutorialWindow.Show();
	}

	#endregion

	#region Application Handlers

	/// <summary>
	/// Synchronized on an instance method locks the form instance, so concurrent adds and removes
	/// on these delegates are serialized. Each pair changes the delegate field shown in its body,
	/// whatever its own name says.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddEditedHandler(ActionCallback x)
	{
		newFileCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveEditedHandler(ActionCallback x)
	{
		// Removing a callback that was never added leaves the delegate unchanged.
		newFileCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddSavedHandler(ActionCallback x)
	{
		savedCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveSavedHandler(ActionCallback x)
	{
		savedCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddLoadedHandler(ActionCallback x)
	{
		FileNameChanged += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveLoadedHandler(ActionCallback x)
	{
		FileNameChanged -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddClosingHandler(ActionCallback x)
	{
		closingCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveClosingHandler(ActionCallback x)
	{
		closingCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddClosedHandler(ActionCallback x)
	{
		closedCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveClosedHandler(ActionCallback x)
	{
		closedCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddSelectionHandler(ActionCallback x)
	{
		selectionCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveSelectionHandler(ActionCallback x)
	{
		selectionCallback -= x;
	}

	/// <summary>
	/// Despite its name, this pair subscribes to stopCallback.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddUndoHandler(ActionCallback x)
	{
		stopCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveUndoHandler(ActionCallback x)
	{
		stopCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddRedoHandler(ActionCallback x)
	{
		responsesTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveRedoHandler(ActionCallback x)
	{
		responsesTabCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddImportHandler(ActionCallback x)
	{
		codeTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveImportHandler(ActionCallback x)
	{
		codeTabCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddExportHandler(ActionCallback x)
	{
		effectsTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveExportHandler(ActionCallback x)
	{
		effectsTabCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddRunHandler(ActionCallback x)
	{
		variablesTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveRunHandler(ActionCallback x)
	{
		variablesTabCallback -= x;
	}

	/// <summary>
	/// This pair changes botsTabCallback.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddStopHandler(ActionCallback x)
	{
		botsTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveStopHandler(ActionCallback x)
	{
		botsTabCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddPauseHandler(ActionCallback x)
	{
		botGroupsTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemovePauseHandler(ActionCallback x)
	{
		botGroupsTabCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddResumeHandler(ActionCallback x)
	{
		logTabCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveResumeHandler(ActionCallback x)
	{
		logTabCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddUpdateHandler(ActionCallback x)
	{
		updateCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveUpdateHandler(ActionCallback x)
	{
		updateCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddErrorHandler(ActionCallback x)
	{
		errorCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveErrorHandler(ActionCallback x)
	{
		errorCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddWarningHandler(ActionCallback x)
	{
		warningCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveWarningHandler(ActionCallback x)
	{
		warningCallback -= x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddInfoHandler(ActionCallback x)
	{
		infoCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveInfoHandler(ActionCallback x)
	{
		infoCallback -= x;
	}

	/// <summary>
	/// Progress callbacks go into progressCallback. Nothing in this part invokes it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddProgressHandler(ActionCallback x)
	{
		progressCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveProgressHandler(ActionCallback x)
	{
		progressCallback -= x;
	}

	/// <summary>
	/// Last pair: completedCallback, with the same lock as the others.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddCompletedHandler(ActionCallback x)
	{
		completedCallback += x;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveCompletedHandler(ActionCallback x)
	{
		completedCallback -= x;
	}
	#endregion
}
