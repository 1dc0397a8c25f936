/*
 * A panel that edits one bot: its name and the Yahoo account it signs in with (user name,
 * password, primary and secondary chat server). LicenseLabel above the fields tells what the
 * edition allows. A rename is offered to the rename check first and then passed to the NameChanged
 * listeners; every edit tells the BooleanChanged listeners that the bot is now changed.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using telvevik;
using telvevik.pikabot.botengine;

/// <summary>
/// Edits one bot's name and account, reading them from the edited response cast to Bot. SetResponse
/// fills the five boxes while the loading flag is set, so their TextChanged handlers ignore that
/// fill. A change in the name box passes through the base Rename check and, when taken, goes to the
/// nameChanged listeners. A change in any other box copies all four account fields back to the bot.
/// Both paths end in Edited, while focus and key-up events of every box are forwarded to the
/// registered handlers.
/// </summary>
public sealed class NameEditor : ResponseEditorBase
{
    /// <summary>
    /// True only inside SetResponse, because assigning a box's Text there raises TextChanged, and
    /// the handlers must not treat that as an edit.
    /// </summary>
    private bool loading;
    private EventHandler entered;
    private EventHandler left;
    private KeyEventHandler keyUp;
    private StringEventHandler nameChanged;
    private StringEventHandler nameRequested;
    private BooleanEventHandler changed;

    internal Label LicenseLabel;
    internal TextBox NameBox;
    internal TextBox UsernameBox;
    internal TextBox PasswordBox;
    internal TextBox PrimaryBox;
    internal TextBox SecondaryBox;

    public NameEditor()
    {
        InitializeComponent();
    }

    private Bot GetBot()
    {
        // A response that is not a Bot throws InvalidCastException here, while null passes through
        // as null.
        return (Bot)editedResponse;
    }

    /// <summary>
    /// Shows the bot's account; null empties and disables the panel.
    /// </summary>
    public override void SetResponse(Response value)
    {
        base.SetResponse(value);
        loading = true;
        Bot bot = GetBot();
        NameBox.Text = bot == null ? string.Empty : bot.Name;
        UsernameBox.Text = bot == null ? string.Empty : bot.Username;
        PasswordBox.Text = bot == null ? string.Empty : bot.Password;
        PrimaryBox.Text = bot == null ? string.Empty : bot.PrimaryServer;
        SecondaryBox.Text = bot == null ? string.Empty : bot.SecondaryServer;
        Enabled = bot != null;
        loading = false;
    }

    private void _ChangeName(object sender, EventArgs e)
    {
        if (GetBot() == null || loading)
        {
            return;
        }
        // A refused name that differs from the old one makes Rename write the old name back into
        // NameBox, which raises TextChanged and so reenters this handler with that name.
        if (Rename(NameBox))
        {
            if (nameChanged != null)
            {
                nameChanged(this, NameBox.Text);
            }
            Edited();
        }
    }

    private void _ChangeAccount(object sender, EventArgs e)
    {
        if (GetBot() == null || loading)
        {
            return;
        }
        // All four fields are written on any single box's change, so typing in PasswordBox also
        // rewrites Username from its box.
        GetBot().Username = UsernameBox.Text;
        GetBot().Password = PasswordBox.Text;
        GetBot().PrimaryServer = PrimaryBox.Text;
        GetBot().SecondaryServer = SecondaryBox.Text;
        Edited();
    }

    private void Edited()
    {
        // The changed listeners get true even while IsLoading is set, whereas OnChanged skips its
        // event then.
        if (changed != null)
        {
            changed(this, true);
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

    private void _KeyUp(object sender, KeyEventArgs e)
    {
        if (keyUp != null)
        {
            // Key-up is forwarded with this panel as sender, whereas enter and leave pass on the
            // box.
            keyUp(this, e);
        }
    }

    /// <summary>
    /// Synchronized locks the instance while combining the delegate, so two concurrent adds cannot
    /// lose a handler.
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
    public void AddNameChangedHandler(StringEventHandler handler)
    {
        nameChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddNameRequestHandler(StringEventHandler handler)
    {
        nameRequested += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddBooleanChangedHandler(BooleanEventHandler handler)
    {
        changed += handler;
    }

    /// <summary>
    /// Rows sit 24 pixels apart, so box i is at y = 22 + 24i; the last (i = 4) spans 118 to 138
    /// inside the 145-high panel. Only the first box's TextChanged goes to _ChangeName.
    /// </summary>
    private void InitializeComponent()
    {
        LicenseLabel = new Label();
        NameBox = new TextBox();
        UsernameBox = new TextBox();
        PasswordBox = new TextBox();
        PrimaryBox = new TextBox();
        SecondaryBox = new TextBox();

        LicenseLabel.SetBounds(3, 3, 580, 16);
        Controls.Add(LicenseLabel);
        string[] captions = { "Name:", "User name:", "Password:", "Primary server:", "Secondary server:" };
        TextBox[] fields = { NameBox, UsernameBox, PasswordBox, PrimaryBox, SecondaryBox };
        for (int i = 0; i < fields.Length; i++)
        {
            Label caption = new Label();
            caption.Text = captions[i];
            caption.AutoSize = true;
            caption.SetBounds(3, 25 + i * 24, 100, 13);
            fields[i].SetBounds(105, 22 + i * 24, 200, 20);
            fields[i].TextChanged += new EventHandler(i == 0 ? _ChangeName : (EventHandler)_ChangeAccount);
            fields[i].Enter += new EventHandler(_Enter);
            fields[i].Leave += new EventHandler(_Leave);
            fields[i].KeyUp += new KeyEventHandler(_KeyUp);
            Controls.Add(caption);
            Controls.Add(fields[i]);
        }
        PasswordBox.UseSystemPasswordChar = true;
        Size = new Size(590, 145);
    }
}
