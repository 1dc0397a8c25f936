/*
 * Edits one bot group: its name, and which bots from a shared Bots collection belong to it. The
 * bots appear as two lists of names, with members on the left (includedList) and all other bots
 * on the right (otherList). SetResponse fills both lists, and the _loading flag keeps
 * that fill from counting as a rename. The buttons move entries one at a time through
 * includeTargetBot and excludeTargetBot, which change the group and then tell listeners. List
 * entries are plain names, so every step from an entry back to a Bot matches by name and takes the
 * first match.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Nevron.UI.WinForm.Controls;
using telvevik;
using telvevik.pikabot;
using telvevik.pikabot.botengine;

public sealed partial class BotMembershipEditor : ResponseEditorBase
{
    #region declaration
    /// <summary>
    /// True while the control itself writes the name box and the lists, so
    /// txtDestination_TextChanged ignores those changes.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// _itemSelected gets a bot's name after includeTargetBot adds that bot to the group;
    /// _itemDeselected gets it after excludeTargetBot takes one out.
    /// </summary>
    private StringEventHandler _itemSelected;
    private StringEventHandler _itemDeselected;
    private EventHandler _enter;
    private EventHandler _leave;
    private KeyEventHandler _keyUp;
    /// <summary>
    /// The bots both lists are built from; it must be set before a non-null group is edited,
    /// because the fill loop enumerates it.
    /// </summary>
    private Bots _bots;
    #endregion

    public BotMembershipEditor()
    {
        InitializeComponent();
    }

    #region public methods
    /// <summary>
    /// Returns the value of the property responsible for holding all of the bots
    /// that exist in the Bots-class-level variable. Includes all bots selected and
    /// unselected
    /// </summary>
    public Bots GetBotCollection()
    {
        return _bots;
    }

    /// <summary>
    /// Sets the value of the property responsible for holding all of the bots
    /// that exist in the Bots-class-level variable.
    /// </summary>
    public void SetBotCollection(Bots value)
    {
        _bots = value;
    }

    /// <summary>
    /// A non-null response that is not a BotGroup throws InvalidCastException here; null is passed
    /// through.
    /// </summary>
    private BotGroup GetSelectedTarget()
    {
        return (BotGroup)editedResponse;
    }

    public override Response GetResponse()
    {
        return editedResponse;
    }

    public override void SetResponse(Response value)
    {
        // Drawing stays halted for the whole rebuild and resumes on both paths.
        Core.HaltDraw(this);
        // Handlers come off whatever group is current before the base call and go onto whatever is
        // current after it, so the previous group's subscriptions are dropped.
        if (GetSelectedTarget() != null)
        {
            GetSelectedTarget().NameChanged -= new Response.NameChangedEventHandler(_target_NameChanged);
            GetSelectedTarget().CommentsChanged -= new Response.CommentsChangedEventHandler(_target_CommentsChanged);
        }
        base.SetResponse(value);
        if (GetSelectedTarget() != null)
        {
            GetSelectedTarget().NameChanged += new Response.NameChangedEventHandler(_target_NameChanged);
            GetSelectedTarget().CommentsChanged += new Response.CommentsChangedEventHandler(_target_CommentsChanged);

            _loading = true;
            includedList.Items.Clear();
            otherList.Items.Clear();
            // Each bot goes into exactly one list: membership is tested with == against
            // SelectedBots, and the inner loop stops at the first match. For example, bots A, B, C
            // with SelectedBots {B} put B in includedList and A, C in otherList.
            foreach (Bot bot in GetBotCollection())
            {
                bool isBotInMatch = false;
                foreach (Bot targetBot in GetSelectedTarget().SelectedBots)
                {
                    if (targetBot == bot)
                    {
                        isBotInMatch = true;

                        includedList.Items.Add(bot.Name);
                        break;
                    }
                }
                if (!isBotInMatch)
                {
                    otherList.Items.Add(bot.Name);
                }
            }
            // Button states depend on the list contents, so they are recomputed after the fill.
            RefreshButtons();
            // Set while _loading is still true, so this does not count as a rename.
            nameTextBox.Text = GetSelectedTarget().Name;
            _loading = false;
            Enabled = true;
        }
        else
        {
            // With no group the whole control is disabled and emptied.
            Enabled = false;
            _loading = true;
            nameTextBox.Text = string.Empty;
            includedList.Items.Clear();
            otherList.Items.Clear();
            _loading = false;
        }
        Core.ResumeDraw(this);
        Refresh();
    }

    /// <summary>
    /// Subscribed in SetResponse but does nothing, so a name or comment change made elsewhere
    /// does not update this editor.
    /// </summary>
    private void _target_NameChanged(Response Target, string oldValue)
    {
    }

    private void _target_CommentsChanged(Response Target, string oldValue)
    {
    }
    #endregion

    # region private events
    /// <summary>
    /// Adds the chosen non-members to the group, through includeBots and includeTargetBot.
    /// </summary>
    private void includeButton_Click(object sender, EventArgs e)
    {
        includeBots(otherList.SelectedItems);
        this.OnChanged();
    }

    private void includeAllButton_Click(object sender, EventArgs e)
    {
        // Always takes entry 0, because includeTargetBot removes it from otherList; the loop
        // ends when the list is empty, so every bot joins the group.
        while (otherList.Items.Count > 0)
        {
            includeTargetBot(otherList.Items[0]);
        }
        RefreshButtons();
        this.OnChanged();
    }

    private void excludeAllButton_Click(object sender, EventArgs e)
    {
        // Same pattern in reverse: every member is taken out of the group.
        while (includedList.Items.Count > 0)
        {
            excludeTargetBot(includedList.Items[0]);
        }
        RefreshButtons();
        this.OnChanged();
    }

    /// <summary>
    /// The per-selection buttons need a chosen entry in their list, and the whole-list buttons need
    /// a non-empty list.
    /// </summary>
    private void RefreshButtons()
    {
        this.includeButton.Enabled = otherList.SelectedItems.Count == 0 ? false : true;
        this.excludeButton.Enabled = includedList.SelectedItems.Count == 0 ? false : true;
        this.excludeAllButton.Enabled = includedList.Items.Count == 0 ? false : true;
        this.includeAllButton.Enabled = otherList.Items.Count == 0 ? false : true;
    }

    /// <summary>
    /// Runs on every text change, so each keystroke is a separate rename attempt. If an
    /// OnBeforeRename listener sets Cancel, the box reverts to the group's current name with a
    /// beep; otherwise the group takes the typed name.
    /// </summary>
    private void txtDestination_TextChanged(object sender, EventArgs e)
    {
        if (GetSelectedTarget() == null || this._loading)
        {
            return;
        }
        Canceller canceller = new Canceller(Canceller.TargetType.NameValidation, false);
        OnBeforeRename(this, this.nameTextBox.Text, canceller);
        if (canceller.Cancel)
        {
            System.Media.SystemSounds.Beep.Play();
            this.nameTextBox.Text = GetSelectedTarget().Name;
        }
        else
        {
            GetSelectedTarget().Name = this.nameTextBox.Text;
            this.OnChanged();
        }
    }

    /// <summary>
    /// Calls DeselectBot on the group for the first bot whose Name matches the entry, moves the
    /// entry from includedList to otherList, and tells the deselected listeners. The entry
    /// moves even when no bot matches.
    /// </summary>
    private void excludeTargetBot(object item)
    {
        foreach (Bot bot in GetBotCollection())
        {
            if (bot.Name == item.ToString())
            {
                GetSelectedTarget().DeselectBot(bot);
                break;
            }
        }
        this.otherList.Items.Add(item);
        this.includedList.Items.Remove(item);
        if (_itemDeselected != null)
        {
            _itemDeselected(this, item.ToString());
        }
    }

    /// <summary>
    /// Mirror of excludeTargetBot: calls SelectBot on the group for the matching bot and moves the
    /// entry from otherList to includedList.
    /// </summary>
    private void includeTargetBot(object item)
    {
        foreach (Bot bot in GetBotCollection())
        {
            if (bot.Name == item.ToString())
            {
                GetSelectedTarget().SelectBot(bot);
                break;
            }
        }
        this.includedList.Items.Add(item);
        this.otherList.Items.Remove(item);
        if (_itemSelected != null)
        {
            _itemSelected(this, item.ToString());
        }
    }

    private void includeBots(ListBox.SelectedObjectCollection SelectedItems)
    {
        int sel = -1;
        // Moving an entry shifts the later ones down, so i is stepped back to recheck the same
        // index. Example: the list is [A,B,C,D] with B and C chosen. B moves, then C moves, each
        // with sel=1, leaving [A,D].
        for (int i = 0; i < otherList.Items.Count; i++)
        {
            if (SelectedItems.IndexOf(otherList.Items[i]) != -1)
            {
                includeTargetBot(otherList.Items[i]);
                sel = i;
                i--;
            }
        }
        // The selection stays where the last moved entry was: in the example, index 1 now holds D.
        // If nothing moved, sel is -1 and the selection is cleared.
        otherList.SelectedIndex = otherList.Items.Count > sel ? sel : -1;
    }

    /// <summary>
    /// Same walk as includeBots, run over includedList, taking the chosen members out of the group.
    /// </summary>
    private void excludeBots(ListBox.SelectedObjectCollection SelectedItems)
    {
        int sel = -1;
        for (int i = 0; i < includedList.Items.Count; i++)
        {
            if (SelectedItems.IndexOf(includedList.Items[i]) != -1)
            {
                excludeTargetBot(includedList.Items[i]);
                sel = i;
                i--;
            }
        }
        includedList.SelectedIndex = includedList.Items.Count > sel ? sel : -1;
    }

    /// <summary>
    /// A selection change in either list recomputes the button states.
    /// </summary>
    private void botList_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshButtons();
    }

    private void otherBots_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshButtons();
    }

    private void excludeButton_Click(object sender, EventArgs e)
    {
        excludeBots(includedList.SelectedItems);
        this.OnChanged();
    }

    /// <summary>
    /// Opens the bot's own menu for the box's SelectedItem, which in these multi-select lists is
    /// the first chosen entry. That entry's index in the Bots collection, found by name, is passed
    /// on; if no name matches, nothing happens.
    /// </summary>
    private void botList_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            if (base.RightClickCapable())
            {
                ListBox box = (ListBox)sender;
                if (box.SelectedItem != null)
                {
                    for (int i = 0; i < GetBotCollection().Count; i++)
                    {
                        if (GetBotCollection()[i].Name == box.SelectedItem.ToString())
                        {
                            base.OnChanging(ResponseType.Bot, i, box.SelectedItem.ToString());
                            return;
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region listener registration
    /// <summary>
    /// Synchronized makes these add and remove calls run one at a time on this instance; the
    /// raising methods below read the fields without that lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddItemSelectedListener(StringEventHandler value)
    {
        _itemSelected += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveItemSelectedListener(StringEventHandler value)
    {
        _itemSelected -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddItemDeselectedListener(StringEventHandler value)
    {
        _itemDeselected += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveItemDeselectedListener(StringEventHandler value)
    {
        _itemDeselected -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEnterListener(EventHandler value)
    {
        _enter += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEnterListener(EventHandler value)
    {
        _enter -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeaveListener(EventHandler value)
    {
        _leave += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveLeaveListener(EventHandler value)
    {
        _leave -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddKeyUpListener(KeyEventHandler value)
    {
        _keyUp += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveKeyUpListener(KeyEventHandler value)
    {
        _keyUp -= value;
    }

    /// <summary>
    /// KeyUp listeners get this editor as sender, while Enter and Leave listeners get the text box.
    /// </summary>
    private void Txt_KeyUp(object sender, KeyEventArgs e)
    {
        if (_keyUp != null)
        {
            _keyUp(this, e);
        }
    }
    private void Txt_Enter(object sender, EventArgs e)
    {
        if (_enter != null)
        {
            _enter(sender, e);
        }
    }
    private void Txt_Leave(object sender, EventArgs e)
    {
        if (_leave != null)
        {
            _leave(sender, e);
        }
    }
    #endregion
}
