/*
 * A panel that edits one effect: its name, its type and one ParameterEditor row per parameter,
 * as ConditionEditor does for a condition. Choosing a type from the menu builds a new effect that
 * keeps the old name, info and comments, puts it in place of the old one in every trigger, and
 * hands it to the ItemSelect listeners. A rename is offered to the rename check first and then
 * passed to the StringItem listeners.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.effects;

using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;

/// <summary>
/// Holds its effect as the base class's edited response and reads it back through GetEffect, and
/// SetResponse rebuilds every row both when a host calls it and after a type change. Focus and key
/// events from NameBox and from each row pass through _Enter, _Leave and _KeyUp to the listeners
/// added by the Add…Handler methods, so a host subscribes once and hears from all rows. The getters
/// and setters only store and return the collections the host gives.
/// </summary>
public sealed class BotListControl : ResponseEditorBase2
{
    /// <summary>
    /// Raised with the freshly built effect after a type change, once the panel already shows it.
    /// </summary>
    public delegate void ItemSelectHandler(object sender, Effect effect);
    public delegate void StringItemHandler(object sender, string text);

    /// <summary>
    /// True while SetResponse writes NameBox, so the TextChanged it raises is no rename.
    /// </summary>
    private bool loading;

    private EventHandler entered;
    private EventHandler left;
    private KeyEventHandler keyUp;
    private ItemSelectHandler itemSelected;
    /// <summary>
    /// Called with the new name only after Rename has accepted it.
    /// </summary>
    private StringItemHandler renamed;

    internal NTextBox NameBox;
    internal NButton EffectButton;
    internal Panel ParameterPanel;

    private Effects effects;
    /// <summary>
    /// Walked by _ChangeResponseType to repoint statements, so it has to be set before a type is
    /// chosen from the menu.
    /// </summary>
    private Triggers triggers;
    private ConditionOwner conditionOwner;

    public BotListControl()
    {
        InitializeComponent();
        // The menu is filled from the Effect type with _ChangeResponseType as the command handler,
        // so each choice OpenMenu shows leads there.
        MenuBuilder.PopulateMenu(typeof(Effect), ContextMenus.Commands, new CommandEventHandler(_ChangeResponseType));
    }

    public Effects GetEffects()
    {
        return effects;
    }

    public void SetEffects(Effects value)
    {
        effects = value;
    }

    public Triggers GetTriggers()
    {
        return triggers;
    }

    public void SetTriggers(Triggers value)
    {
        triggers = value;
    }

    public ConditionOwner GetConditionOwner()
    {
        return conditionOwner;
    }

    public void SetConditionOwner(ConditionOwner value)
    {
        conditionOwner = value;
    }

    private Effect GetEffect()
    {
        // A null response casts to null, which SetResponse and _ChangeName test for; a response
        // that is not an Effect would throw here.
        return (Effect)editedResponse;
    }

    /// <summary>
    /// Rebuilds the rows from the effect's parameters; null empties and disables the panel.
    /// </summary>
    public override void SetResponse(Response response)
    {
        // Drawing stays halted for the whole rebuild so rows are not painted one by one, and it is
        // resumed at the end.
        Core.HaltDraw(this);
        base.SetResponse(response);
        ParameterPanel.Controls.Clear();
        loading = true;
        if (GetEffect() != null)
        {
            NameBox.Text = GetEffect().Name;
            EffectButton.Text = GetEffect().FriendlyText;
            foreach (EffectParameter parameter in GetEffect().Parameters)
            {
                ParameterEditor row = new ParameterEditor(parameter);
                // Rows report focus and keys through this control's own handlers, so the host's
                // listeners are not added per row.
                row.AddEnterHandler(new EventHandler(_Enter));
                row.AddLeaveHandler(new EventHandler(_Leave));
                row.AddKeyUpHandler(new KeyEventHandler(_KeyUp));
                row.AddChangedHandler(delegate { OnChanged(); });
                // A row's context-menu choice reaches the base class as OnChanging with its type,
                // index and text.
                row.AddContextMenuHandler(delegate(object sender, ResponseType type, int index, string text) { OnChanging(type, index, text); });
                ParameterPanel.Controls.Add(row);
                row.BringToFront();
            }
            Enabled = true;
        }
        else
        {
            NameBox.Text = string.Empty;
            EffectButton.Text = "Pick an Effect";
            Enabled = false;
        }
        loading = false;
        Core.ResumeDraw(this);
    }

    public void OpenMenu()
    {
        ContextMenus.Show(EffectButton, EffectButton.PointToScreen(new Point(0, EffectButton.Height)));
    }

    private void _ChangeName(object sender, EventArgs e)
    {
        if (GetEffect() == null || loading)
        {
            return;
        }
        // When Rename refuses the text, neither the listeners nor OnChanged hear of it.
        if (Rename(NameBox))
        {
            if (renamed != null)
            {
                renamed(this, NameBox.Text);
            }
            OnChanged();
        }
    }

    /// <summary>
    /// The chosen menu text names the new effect type; the triggers are pointed at the new effect
    /// before the panel shows it.
    /// </summary>
    protected override void _ChangeResponseType(object sender, CommandEventArgs e)
    {
        Effect old = GetEffect();
        // Effect.FromFriendlyText picks the type from the command's text, and the old name and
        // info go in as its arguments.
        Effect effect = Effect.FromFriendlyText(((NCommand)sender).Properties.Text, new object[] { old.Name, old.Info });
        effect.Comments = old.Comments;
        foreach (Trigger trigger in GetTriggers())
        {
            foreach (Trigger.EffectStatement statement in trigger.EffStatements)
            {
                // The comparison is by reference, so only statements holding this very object are
                // repointed, not other effects that share its name.
                if (statement.Effect == old)
                {
                    statement.Effect = effect;
                }
            }
        }
        // This runs after the triggers are repointed and before the listeners are told, so they
        // see the panel already showing the new effect's rows.
        SetResponse(effect);
        if (itemSelected != null)
        {
            itemSelected(this, effect);
        }
        OnChanged();
    }

    private void _Enter(object sender, EventArgs e)
    {
        if (entered != null)
        {
            entered(sender, e);
        }
    }

    private void _Leave(object sender, EventArgs e)
    {
        if (left != null)
        {
            left(sender, e);
        }
    }

    /// <summary>
    /// Unlike _Enter and _Leave, which pass on the row or box that raised the event, this reports
    /// the whole control as sender.
    /// </summary>
    private void _KeyUp(object sender, KeyEventArgs e)
    {
        if (keyUp != null)
        {
            keyUp(this, e);
        }
    }

    /// <summary>
    /// Synchronized locks this instance while the delegate is combined.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEnteredHandler(EventHandler handler)
    {
        entered += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeftHandler(EventHandler handler)
    {
        left += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddKeyUpHandler(KeyEventHandler handler)
    {
        keyUp += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddItemSelectHandler(ItemSelectHandler handler)
    {
        itemSelected += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddStringItemHandler(StringItemHandler handler)
    {
        renamed += handler;
    }

    /// <summary>
    /// The header is added last, so it docks first along the top, and the filling ParameterPanel
    /// takes the space left below it.
    /// </summary>
    private void InitializeComponent()
    {
        Label nameLabel = new Label();
        Label effectLabel = new Label();
        Panel headerPanel = new Panel();
        NameBox = new NTextBox();
        EffectButton = new NButton();
        ParameterPanel = new Panel();

        nameLabel.AutoSize = true;
        nameLabel.Location = new Point(3, 10);
        nameLabel.Text = "Name:";
        NameBox.Location = new Point(47, 7);
        NameBox.Size = new Size(188, 18);
        NameBox.TextChanged += new EventHandler(_ChangeName);
        NameBox.Enter += new EventHandler(_Enter);
        NameBox.Leave += new EventHandler(_Leave);
        NameBox.KeyUp += new KeyEventHandler(_KeyUp);
        effectLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        effectLabel.AutoSize = true;
        effectLabel.Location = new Point(269, 10);
        effectLabel.Text = "Effect:";
        EffectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        EffectButton.Location = new Point(327, 5);
        EffectButton.Size = new Size(260, 23);
        EffectButton.Text = "Pick an Effect";
        EffectButton.Click += delegate { OpenMenu(); };
        headerPanel.Size = new Size(590, 34);
        headerPanel.Controls.AddRange(new Control[] { nameLabel, NameBox, effectLabel, EffectButton });
        headerPanel.Dock = DockStyle.Top;
        ParameterPanel.AutoScroll = true;
        ParameterPanel.BorderStyle = BorderStyle.FixedSingle;
        ParameterPanel.Dock = DockStyle.Fill;
        Controls.Add(ParameterPanel);
        Controls.Add(headerPanel);
    }
}
