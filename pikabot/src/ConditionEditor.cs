/*
 * A panel that edits one bot condition: its name, its type and one editable row per parameter.
 * SetResponse binds a condition by subscribing to its parameter events, then rebuilds the rows,
 * so later additions and removals on the condition add or drop rows here. Choosing a type from the
 * menu builds a new condition that keeps the old name, info and comments, puts it in place of the
 * old one in every trigger that referenced it, and then rebinds the panel. Edits and focus changes
 * are passed out through listener lists guarded by Synchronized add and remove methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik;
using telvevik.pikabot;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions;

using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using PictureBox = System.Windows.Forms.PictureBox;
using Point = System.Drawing.Point;

public sealed class ConditionEditor : ResponseEditorBase2
{
    public delegate void ConditionChangedHandler(object sender, Condition condition);
    public delegate void ParameterInvokedHandler(object sender, int index, string text);

    /// <summary>
    /// Last mouse position over ConditionButton, relative to the button; it offsets where the type
    /// menu opens and stays (0,0) until the mouse first moves over the button.
    /// </summary>
    Point _pnt = Point.Empty;
    /// <summary>
    /// True while SetResponse or a refused rename writes NameBox, so the resulting TextChanged is
    /// not treated as a user rename.
    /// </summary>
    bool _this_change;

    private EventHandler _changed;
    private EventHandler _left;
    private KeyEventHandler _keyPressed;
    private ConditionChangedHandler _conditionChanged;
    private ParameterInvokedHandler _parameterInvoked;

    private IContainer components;
    private Label _nameLabel;
    private Label _conditionLabel;
    private Panel _headerPanel;
    internal NTextBox NameBox;
    internal NButton ConditionButton;
    internal Panel ParameterPanel;
    private PictureBox _statusIcon;

    private Triggers _triggers;
    private Conditions _conditions;
    private ConditionOwner _conditionOwner;
    private BotGroups _botGroups;

    /// <summary>
    /// Kept in step with the condition's Parameters list, so a row's index here is its parameter
    /// index there.
    /// </summary>
    internal List<ConditionParameterEditor> ParameterRows = new List<ConditionParameterEditor>();

    public ConditionEditor()
    {
        InitializeComponent();
        // Fills the shared command menu with entries built from the Condition type, and routes
        // every chosen entry to _ChangeResponseType.
        MenuBuilder.PopulateMenu(typeof(Condition), ContextMenus.Commands, new CommandEventHandler(_ChangeResponseType));
    }

    /// <summary>
    /// Raises a change only when the base class's IsLoading flag is false, then wires the new
    /// row's events to this editor before showing it.
    /// </summary>
    void _AddConditionParameter(ConditionParameterBase param)
    {
        if (this.IsLoading == false)
            this.OnChanged();

        ConditionParameterEditor cpli = new ConditionParameterEditor(param);
        cpli.AddEnterHandler(new EventHandler(_Enter));
        cpli.AddLeaveHandler(new EventHandler(_Leave));
        cpli.AddChangedHandler(new EventHandler(_ParameterChanged));
        cpli.AddTextSelectedHandler(new StringEventHandler(_ParameterTextSelected));
        cpli.AddResponseMenuHandler(new ResponseEditorBase.ItemChangedHandler(_ResponseMenuItemChanged));
        this.ParameterRows.Add(cpli);
        this.ParameterPanel.Controls.Add(cpli);

        cpli.BringToFront();
    }
    void _ResponseMenuItemChanged(object sender, ResponseType type, int index, string text)
    {
        this.OnChanging(type, index, text);
    }
    void _ParameterTextSelected(object sender, string text)
    {
        if (_parameterInvoked != null)
        {
            // IndexOf gives the row's parameter position, or -1 if the sender is not one of this
            // editor's rows.
            int index = this.ParameterRows.IndexOf((ConditionParameterEditor)sender);
            _parameterInvoked(sender, index, text);
        }
    }
    void _ReplaceConditionParameter(int index, ConditionParameterBase param)
    {
        this.OnChanged();
        this.ParameterRows[index].SetParameter(param);
    }
    void _ParameterChanged(object sender, EventArgs e)
    {
        this.OnChanged();
    }
    void _RemoveConditionParameter(int index)
    {
        // An index at or past the row count is ignored, so a removal that was already applied does
        // nothing.
        if (this.ParameterRows.Count > index)
        {
            this.OnChanged();
            ConditionParameterEditor cpli = this.ParameterRows[index];
            // Detaching works with fresh delegates because delegates compare equal when they share
            // target and method.
            cpli.RemoveEnterHandler(new EventHandler(_Enter));
            cpli.RemoveLeaveHandler(new EventHandler(_Leave));
            cpli.RemoveChangedHandler(new EventHandler(_ParameterChanged));
            cpli.RemoveResponseMenuHandler(new ResponseEditorBase.ItemChangedHandler(_ResponseMenuItemChanged));
            this.ParameterRows.RemoveAt(index);
            this.ParameterPanel.Controls.Remove(cpli);
            cpli.Dispose();
        }
    }

    public void OpenMenu()
    {
        // Opening with no sender uses the same position rule as a click, so the menu appears at
        // the button plus the last mouse offset.
        this._SelectConditionControl(null, null);
    }

    /// <summary>
    /// Synchronized locks on this instance, so adding and removing listeners from several threads
    /// cannot lose a handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChanged(EventHandler handler)
    {
        _changed += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChanged(EventHandler handler)
    {
        _changed -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeft(EventHandler handler)
    {
        _left += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveLeft(EventHandler handler)
    {
        _left -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddKeyPressed(KeyEventHandler handler)
    {
        _keyPressed += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveKeyPressed(KeyEventHandler handler)
    {
        _keyPressed -= handler;
    }

    /// <summary>
    /// Focus entering any hosted field raises the changed listeners rather than a separate enter
    /// event.
    /// </summary>
    void _Enter(object sender, System.EventArgs e)
    {
        if (_changed != null)
            this._changed(sender, e);
    }
    void _Leave(object sender, System.EventArgs e)
    {
        if (this._left != null)
            _left(sender, e);
    }
    void _KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Listeners get this editor as sender, not the text box that raised the key.
        if (this._keyPressed != null)
            this._keyPressed(this, e);
    }

    public Triggers GetTriggers()
    {
        return _triggers;
    }
    public void SetTriggers(Triggers triggers)
    {
        _triggers = triggers;
    }
    public Conditions GetConditions()
    {
        return _conditions;
    }
    public void SetConditions(Conditions conditions)
    {
        _conditions = conditions;
    }
    public ConditionOwner GetConditionOwner()
    {
        return _conditionOwner;
    }
    public void SetConditionOwner(ConditionOwner owner)
    {
        _conditionOwner = owner;
    }
    private Condition GetCondition()
    {
        return (Condition)this.editedResponse;
    }
    public BotGroups GetBotGroups()
    {
        return _botGroups;
    }
    public void SetBotGroups(BotGroups groups)
    {
        _botGroups = groups;
    }

    public override Response GetResponse()
    {
        return this.editedResponse;
    }
    /// <summary>
    /// Handlers are detached from the current condition before the base class replaces it, so the
    /// old condition stops driving this editor's rows. The old rows are disposed, and the panel and
    /// list cleared and rebuilt from the new condition's parameters in order. A bound condition is
    /// expected to be a ConditionBase. A null response disables the panel and shows the placeholder text.
    /// </summary>
    public override void SetResponse(Response response)
    {
        // Drawing is paused during the rebuild and resumed, then refreshed, at the end.
        Core.HaltDraw(this);
        if (this.GetCondition() != null)
        {
            this.GetCondition().ParameterAdded -= new ConditionBase.ParameterAddedEventHandler(_ConditionParameterAdded);
            this.GetCondition().ParameterRemoved -= new ConditionBase.ParameterRemovedEventHandler(_ConditionParameterRemoved);
            this.GetCondition().NameChanged -= new Response.NameChangedEventHandler(_ConditionNameChanged);
            this.GetCondition().CommentsChanged -= new Response.CommentsChangedEventHandler(_ConditionCommentsChanged);
        }
        base.SetResponse(response);
        foreach (ConditionParameterEditor cpli in this.ParameterRows)
        {
            cpli.Dispose();
        }
        this.ParameterPanel.Controls.Clear();
        this.ParameterRows.Clear();
        if (this.GetCondition() != null)
        {
            this._this_change = true;
            this.NameBox.Text = this.GetCondition().Name;
            this.ConditionButton.Text = this.GetCondition().FriendlyText;

            this.GetCondition().ParameterAdded += new ConditionBase.ParameterAddedEventHandler(_ConditionParameterAdded);
            this.GetCondition().ParameterRemoved += new ConditionBase.ParameterRemovedEventHandler(_ConditionParameterRemoved);
            this.GetCondition().NameChanged += new Response.NameChangedEventHandler(_ConditionNameChanged);
            this.GetCondition().CommentsChanged += new Response.CommentsChangedEventHandler(_ConditionCommentsChanged);

            for (int i = 0; i < this.GetCondition().Parameters.Count; i++)
            {
                ConditionParameterBase param = this.GetCondition().Parameters[i];
                this._AddConditionParameter(param);
            }
            this._this_change = false;
            this.Enabled = true;
        }
        else
        {
            this.Enabled = false;
            this.NameBox.Text = string.Empty;
            this.ConditionButton.Text = "Pick a Condition";
        }
        Core.ResumeDraw(this);
        this.Refresh();
    }
    void _ConditionCommentsChanged(Response sender, string result)
    {

    }
    void _ConditionNameChanged(Response sender, string result)
    {

    }
    private void _ConditionParameterRemoved(ConditionBase sender, int index) { this._RemoveConditionParameter(index); }
    private void _ConditionParameterAdded(ConditionBase sender, int index, ConditionParameterBase param) { this._AddConditionParameter(param); }
    /// <summary>
    /// The rename is first offered to OnChanging with a Canceller. If it is cancelled, the box
    /// returns to the stored name with a beep. Otherwise the name is stored, the owner gets the
    /// conditions list again, and a change is raised.
    /// </summary>
    void _ChangeResponseName(object sender, EventArgs e)
    {
        if (this.GetCondition() == null || _this_change)
            return;

        Canceller can = new Canceller(Canceller.TargetType.NameValidation, false);

        this.OnBeforeRename(this, this.NameBox.Text, can);

        if (can.Cancel)
        {
            this._this_change = true;
            this.NameBox.Text = this.GetCondition().Name;
            this._this_change = false;

            System.Media.SystemSounds.Beep.Play();
            return;
        }

        this.GetCondition().Name = this.NameBox.Text;
        // Hands the whole conditions list back to its owner so the owner takes up the new name.
        this.GetConditionOwner().SetStatements(this.GetConditions());
        this.OnChanged();
    }

    void _SelectConditionControl(object sender, System.EventArgs e)
    {
        // ConditionButton.Location is in header coordinates, and the header sits at (0,0), so
        // PointToScreen on this panel gives the button's screen corner. For example, with the
        // panel at screen (100,200), the button at (327,5) and the mouse last at (30,10) inside
        // it, the menu opens at (457,215).
        Point point = PointToScreen(this.ConditionButton.Location);
        Point newpnt = new Point(point.X + _pnt.X, point.Y + _pnt.Y);

        ContextMenus.Show(this.ConditionButton, newpnt);
    }

    /// <summary>
    /// The chosen menu text names the new condition type, and the old condition's name and info are
    /// passed to it as constructor values.
    /// </summary>
    protected override void _ChangeResponseType(object sender, CommandEventArgs e)
    {
        NCommand command = (NCommand)sender;
        string ccomment = GetCondition().Comments;
        string text = command.Properties.Text;
        Condition condition = Condition.FromFriendlyText(text, new object[] { GetCondition().Name, GetCondition().Info });

        // A text that produces no condition shows the error and leaves the old condition in every
        // trigger and in this panel.
        if (condition == null)
        {
            MessageBox.Show(command.Properties.Text + " failed to be sure its valid", "Invalid command signature", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        #region Sync
        // This must run before SetResponse, because GetCondition still returns the old condition
        // here and statements are matched by reference to it.
        foreach (Trigger tri in GetTriggers())
        {
            foreach (Trigger.ConditionStatement cstmnt in tri.ConStatements)
            {
                if (cstmnt.Condition == this.GetCondition())
                {
                    cstmnt.Condition = condition;
                }
            }
        }
        #endregion

        this.SetResponse(condition);
        this.GetResponse().Comments = ccomment;

        this.ConditionButton.Text = GetCondition().FriendlyText;
        // Condition-changed listeners are told of the new condition, and a change is raised only
        // when such a listener exists.
        if (_conditionChanged != null)
        {
            this._conditionChanged(this, GetCondition());

            this.OnChanged();
        }
    }
    void _ConditionButtonMouseMove(object sender, MouseEventArgs e)
    {
        _pnt = e.Location;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddConditionChanged(ConditionChangedHandler handler)
    {
        _conditionChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveConditionChanged(ConditionChangedHandler handler)
    {
        _conditionChanged -= handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddParameterInvoked(ParameterInvokedHandler handler)
    {
        _parameterInvoked += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveParameterInvoked(ParameterInvokedHandler handler)
    {
        _parameterInvoked -= handler;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// ParameterPanel is added before _headerPanel, so the header takes the top 34-pixel strip and
    /// the parameter panel fills the space below it.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ConditionEditor));
        this.NameBox = new NTextBox();
        this.ConditionButton = new NButton();
        this._nameLabel = new Label();
        this._conditionLabel = new Label();
        this.ParameterPanel = new Panel();
        this._headerPanel = new Panel();
        this._statusIcon = new PictureBox();
        this._headerPanel.SuspendLayout();
        ((ISupportInitialize)this._statusIcon).BeginInit();
        this.SuspendLayout();
        // 
        // NameBox
        // 
        this.NameBox.Location = new Point(47, 7);
        this.NameBox.Name = ResourceStringLoader.GetString(-1425467945);
        this.NameBox.Size = new Size(188, 18);
        this.NameBox.TabIndex = 9;
        this.NameBox.TextChanged += new EventHandler(_ChangeResponseName);
        this.NameBox.Leave += new EventHandler(_Leave);
        this.NameBox.KeyUp += new KeyEventHandler(_KeyUp);
        this.NameBox.Enter += new EventHandler(_Enter);
        // 
        // ConditionButton
        // 
        this.ConditionButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.ConditionButton.BackgroundImage = (Image)resources.GetObject(ResourceStringLoader.GetString(-1425435690));
        this.ConditionButton.BackgroundImageLayout = ImageLayout.Stretch;
        this.ConditionButton.Location = new Point(327, 5);
        this.ConditionButton.Name = ResourceStringLoader.GetString(-1425435719);
        this.ConditionButton.Size = new Size(260, 23);
        this.ConditionButton.TabIndex = 11;
        this.ConditionButton.Text = "Pick a Condition";
        this.ConditionButton.UseVisualStyleBackColor = true;
        this.ConditionButton.MouseMove += new MouseEventHandler(_ConditionButtonMouseMove);
        this.ConditionButton.Click += new EventHandler(_SelectConditionControl);
        // 
        // _nameLabel
        // 
        this._nameLabel.AutoSize = true;
        this._nameLabel.Location = new Point(3, 10);
        this._nameLabel.Name = ResourceStringLoader.GetString(-1425467906);
        this._nameLabel.Size = new Size(38, 13);
        this._nameLabel.TabIndex = 8;
        this._nameLabel.Text = ResourceStringLoader.GetString(-1425467957);
        // 
        // _conditionLabel
        // 
        this._conditionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this._conditionLabel.AutoSize = true;
        this._conditionLabel.Location = new Point(269, 10);
        this._conditionLabel.Name = ResourceStringLoader.GetString(-1425468509);
        this._conditionLabel.Size = new Size(54, 13);
        this._conditionLabel.TabIndex = 10;
        this._conditionLabel.Text = ResourceStringLoader.GetString(-1425435764);
        // 
        // ParameterPanel
        // 
        this.ParameterPanel.AutoScroll = true;
        this.ParameterPanel.BorderStyle = BorderStyle.FixedSingle;
        this.ParameterPanel.Dock = DockStyle.Fill;
        this.ParameterPanel.Location = new Point(0, 34);
        this.ParameterPanel.Name = ResourceStringLoader.GetString(-1425468665);
        this.ParameterPanel.Size = new Size(590, 80);
        this.ParameterPanel.TabIndex = 13;
        // 
        // _headerPanel
        // 
        this._headerPanel.Controls.Add(this._statusIcon);
        this._headerPanel.Controls.Add(this._nameLabel);
        this._headerPanel.Controls.Add(this.NameBox);
        this._headerPanel.Controls.Add(this._conditionLabel);
        this._headerPanel.Controls.Add(this.ConditionButton);
        this._headerPanel.Dock = DockStyle.Top;
        this._headerPanel.Location = new Point(0, 0);
        this._headerPanel.Name = ResourceStringLoader.GetString(-1425468342);
        this._headerPanel.Size = new Size(590, 34);
        this._headerPanel.TabIndex = 0;
        // 
        // _statusIcon
        // 
        this._statusIcon.Cursor = Cursors.Hand;
        this._statusIcon.Image = (Image)resources.GetObject(ResourceStringLoader.GetString(-1425466162));
        this._statusIcon.Location = new Point(241, 10);
        this._statusIcon.Name = ResourceStringLoader.GetString(-1425466204);
        this._statusIcon.Size = new Size(16, 16);
        this._statusIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        this._statusIcon.TabIndex = 13;
        this._statusIcon.TabStop = false;
        this._statusIcon.Visible = false;
        // 
        // ConditionEditor
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.ParameterPanel);
        this.Controls.Add(this._headerPanel);
        this.DoubleBuffered = true;
        this.Name = ResourceStringLoader.GetString(-1425435747);
        this._headerPanel.ResumeLayout(false);
        this._headerPanel.PerformLayout();
        ((ISupportInitialize)this._statusIcon).EndInit();
        this.ResumeLayout(false);
    }
}
