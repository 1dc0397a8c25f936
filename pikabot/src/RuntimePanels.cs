/*
 * The panels of the main window's runtime tabs, which show the running engine: the action buttons,
 * the bots with their captchas, the bot groups, and the panel that sees the window's keys.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik;
using telvevik.pikabot;
using telvevik.pikabot.botengine;

/// <summary>
/// The action buttons of a run, each showing its command's caption; a click goes to the handler
/// the window gives, with the command as sender, as the command's own click does.
/// </summary>
internal sealed class ActionPanel : FlowLayoutPanel
{
    internal void ShowActions(NCommand[] commands, CommandEventHandler click)
    {
        while (this.Controls.Count > 0)
        {
            this.Controls[0].Dispose();
        }
        foreach (NCommand command in commands)
        {
            NButton button = new NButton();
            button.AutoSize = true;
            button.Text = command.Properties.Text;
            button.Click += delegate { click(command, null); };
            this.Controls.Add(button);
        }
    }
}

/// <summary>
/// A list of what the engine runs, a row each with its state. LoadBots fills it as the engine
/// starts and drops the captchas left from the run before; Refresh, which the window calls on each
/// line the engine logs and each change of its state, brings the states up to date.
/// </summary>
internal abstract class RuntimeList : Panel, IBotsLoader
{
    protected readonly ListView list = new ListView();

    protected RuntimeList()
    {
        this.list.Dock = DockStyle.Fill;
        this.list.View = View.Details;
        this.list.HeaderStyle = ColumnHeaderStyle.None;
        this.list.Columns.Add(string.Empty, 200);
        this.list.Columns.Add(string.Empty, 200);
        this.Controls.Add(this.list);
    }

    public void LoadBots(Bots bots)
    {
        while (this.Controls.Count > 1)
        {
            this.Controls[1].Dispose();
        }
        this.list.Items.Clear();
        foreach (ListViewItem row in this.Rows(bots))
        {
            row.SubItems.Add(string.Empty);
            this.list.Items.Add(row);
        }
        this.Refresh();
    }

    public override void Refresh()
    {
        foreach (ListViewItem row in this.list.Items)
        {
            row.SubItems[1].Text = this.State(row.Tag);
        }
        base.Refresh();
    }

    protected abstract IEnumerable<ListViewItem> Rows(Bots bots);

    protected abstract string State(object shown);
}

/// <summary>
/// The running bots, each with its status, and above them the captcha of each bot that needs one
/// to join a room.
/// </summary>
internal sealed class BotPanel : RuntimeList
{
    protected override IEnumerable<ListViewItem> Rows(Bots bots)
    {
        foreach (Bot bot in bots)
        {
            BotListItem item = new BotListItem(bot.Client);
            yield return new ListViewItem(item.ToString()) { Tag = item };
        }
    }

    protected override string State(object shown)
    {
        return Core.EnumToString(((BotListItem)shown).Bot.IsSignedIn ? UserStatus.StatusType.Available : UserStatus.StatusType.Offline);
    }

    /// <summary>
    /// Submit sends the code typed, Leave has the bot leave the room; either way the captcha goes
    /// once its button has done, and the list takes the focus, which would otherwise stay with the
    /// disposed box and take the window's keys with it.
    /// </summary>
    internal void ShowCaptcha(YahooBot bot, string imageLocation, string captchaUrl)
    {
        CaptchaDialog dialog = new CaptchaDialog(bot, imageLocation, captchaUrl);
        CaptchaDialog.CaptchaCallback close = delegate(CaptchaDialog sender)
        {
            this.BeginInvoke((MethodInvoker)delegate { this.list.Focus(); sender.Dispose(); });
        };
        dialog.Dock = DockStyle.Top;
        dialog.MaximumSize = dialog.Size;
        dialog.AddSubmittedHandler(delegate(CaptchaDialog sender) { sender.Bot.PostCaptchaCode(); close(sender); });
        dialog.AddLeaveHandler(close);
        this.Controls.Add(dialog);
    }
}

/// <summary>
/// The bot groups of the response file the bots come from, each with how many of its bots are
/// signed in, of how many.
/// </summary>
internal sealed class GroupPanel : RuntimeList
{
    protected override IEnumerable<ListViewItem> Rows(Bots bots)
    {
        return bots.Take(1).SelectMany(bot => bot.Info.BotGroups).Select(group => new ListViewItem(group.Name) { Tag = group });
    }

    protected override string State(object shown)
    {
        IEnumerable<Bot> bots = ((BotGroup)shown).SelectedBots;
        return bots.Count(bot => bot.Client != null && bot.Client.IsSignedIn) + "/" + bots.Count();
    }
}

/// <summary>
/// Sees every key pressed in the window first. The engine takes no keys, so it passes none on.
/// </summary>
internal sealed class KeyHandlerPanel : Panel
{
    internal void HandleKeyDown(object sender, KeyEventArgs e)
    {
    }
}
