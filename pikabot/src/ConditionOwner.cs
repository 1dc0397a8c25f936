/*
 * A panel that edits one trigger: its name, whether it starts switched on, the conditions it
 * checks and the effects it runs, each effect after its delay. The choice lists offer the
 * conditions and effects of the response file, with an empty first entry (so the main window's
 * swaps name list positions one higher). Adding or removing a statement is reported through the
 * Condition listeners, a double-click on a statement through the ConditionRequest listeners, and a
 * right-click names the statement's condition or effect to the ItemChanged listeners.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions;
using telvevik.pikabot.botengine.effects;

/// <summary>
/// Edits the Trigger held by the base editor. Each statement list is rebuilt in the order of the
/// trigger's ConStatements or EffStatements, so a list position is used directly as a statement
/// index by the remove, right-click and double-click handlers.
/// </summary>
public sealed class ConditionOwner : ResponseEditorBase
{
    /// <summary>
    /// The index is the statement's position in ConStatements or EffStatements, and the response is
    /// that statement's condition or effect.
    /// </summary>
    public delegate void ConditionHandler(ConditionOwner sender, int index, Response response);

    /// <summary>
    /// True while SetResponse writes NameBox and OnBox, whose TextChanged and CheckedChanged events
    /// reach _ChangeName and _ChangeOn; those handlers skip the write so a redraw is not taken as
    /// an edit.
    /// </summary>
    private bool loading;
    private EventHandler entered;
    private EventHandler left;
    private KeyEventHandler keyUp;
    private ItemChangedHandler conditionChanged;
    private ItemChangedHandler effectChanged;
    private ConditionHandler statementChanged;
    private ConditionHandler statementRequested;

    /// <summary>
    /// Kept so the right-click handler can find a statement's position in the full collection, so
    /// SetConditions and SetEffects must run before a statement is right-clicked.
    /// </summary>
    private Conditions conditions;
    private Effects effects;

    internal TextBox NameBox;
    internal CheckBox OnBox;
    internal ListBox ConditionList;
    internal ListBox EffectList;
    internal ComboBox ConditionChoice;
    internal ComboBox EffectChoice;
    internal NumericUpDown DelayBox;

    public ConditionOwner()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reads the base editor's response on every call; a null response gives null, and a response
    /// that is not a Trigger makes the cast throw.
    /// </summary>
    private Trigger GetTrigger()
    {
        return (Trigger)editedResponse;
    }

    public void SetConditions(Conditions value)
    {
        conditions = value;
        // The choice list is rebuilt from scratch, so any earlier selection in it is lost.
        FillChoices(ConditionChoice, conditions);
    }

    public void SetEffects(Effects value)
    {
        effects = value;
        FillChoices(EffectChoice, effects);
    }

    /// <summary>
    /// A trigger names no variables, so the variable calls (set, swap, move, rename) change nothing
    /// here.
    /// </summary>
    public void SetVariables(Variables value)
    {
    }

    /// <summary>
    /// Dispatches on the collection's runtime type; a collection of none of the three types is
    /// ignored.
    /// </summary>
    public void LoadCollection(Responses collection)
    {
        if (collection is Conditions)
        {
            SetConditions((Conditions)collection);
        }
        else if (collection is Effects)
        {
            SetEffects((Effects)collection);
        }
        else if (collection is Variables)
        {
            SetVariables((Variables)collection);
        }
    }

    /// <summary>
    /// A condition was renamed: the choices and the statements show the new name.
    /// </summary>
    public void SetStatements(Conditions value)
    {
        SetConditions(value);
        // Rebuilds both statement lists from the same trigger, since they show condition names
        // taken at fill time.
        SetResponse(GetTrigger());
    }

    public void onVariableChanged(Variables value)
    {
        SetVariables(value);
    }

    public void SwapConditions(int a, int b)
    {
        // Unlike the Move methods, a and b are used as choice positions as given, without adding
        // one.
        SwapChoices(ConditionChoice, a, b);
    }

    public void SwapEffects(int a, int b)
    {
        SwapChoices(EffectChoice, a, b);
    }

    public void SwapVariables(int a, int b)
    {
    }

    public void MoveConditionToTop(int index)
    {
        // Adding one skips the blank entry, and target 1 keeps the blank on top;
        // MoveConditionToTop(2) moves choice 3 to position 1.
        MoveChoice(ConditionChoice, index + 1, 1);
    }

    public void MoveConditionToBottom(int index)
    {
        // The target is computed before MoveChoice removes the item, so it lands at the end: with
        // five choices, index 1 takes choice 2 out and reinserts it at 4, the last slot of the now
        // four-item list.
        MoveChoice(ConditionChoice, index + 1, ConditionChoice.Items.Count - 1);
    }

    public void MoveEffectToTop(int index)
    {
        MoveChoice(EffectChoice, index + 1, 1);
    }

    public void MoveEffectToBottom(int index)
    {
        MoveChoice(EffectChoice, index + 1, EffectChoice.Items.Count - 1);
    }

    public void MoveVariableToTop(int index)
    {
    }

    public void MoveVariableToBottom(int index)
    {
    }

    private static void FillChoices(ComboBox choice, Responses collection)
    {
        choice.Items.Clear();
        // Entry 0 is always blank, so choosing it yields null in the casts of AddCondition and
        // AddEffect and adds nothing; a null collection leaves only this entry.
        choice.Items.Add(string.Empty);
        if (collection != null)
        {
            foreach (Response response in collection)
            {
                choice.Items.Add(response);
            }
        }
    }

    private static void SwapChoices(ComboBox choice, int a, int b)
    {
        object item = choice.Items[a];
        choice.Items[a] = choice.Items[b];
        choice.Items[b] = item;
    }

    /// <summary>
    /// Removes first, so to counts positions in the shortened list.
    /// </summary>
    private static void MoveChoice(ComboBox choice, int from, int to)
    {
        object item = choice.Items[from];
        choice.Items.RemoveAt(from);
        choice.Items.Insert(to, item);
    }

    /// <summary>
    /// Shows the trigger's statements; null empties and disables the panel.
    /// </summary>
    public override void SetResponse(Response value)
    {
        base.SetResponse(value);
        // Set before the name and checkbox change, and cleared only after both lists are rebuilt.
        loading = true;
        // Cleared in both branches, so a null trigger leaves both lists empty.
        ConditionList.Items.Clear();
        EffectList.Items.Clear();
        if (GetTrigger() != null)
        {
            NameBox.Text = GetTrigger().Name;
            OnBox.Checked = GetTrigger().Enabled;
            foreach (Trigger.ConditionStatement statement in GetTrigger().ConStatements)
            {
                ConditionList.Items.Add(statement.Condition.Name);
            }
            foreach (Trigger.EffectStatement statement in GetTrigger().EffStatements)
            {
                // Shows the delay beside the effect's name; the position still matches
                // EffStatements.
                EffectList.Items.Add(statement.Effect.Name + " (" + statement.Delay + " s)");
            }
            Enabled = true;
        }
        else
        {
            NameBox.Text = string.Empty;
            OnBox.Checked = false;
            // Disabling the panel also disables every child control, so no handler can edit a
            // missing trigger.
            Enabled = false;
        }
        loading = false;
    }

    private void OnStatementChanged(int index, Response response)
    {
        // Rebuilds first, so listeners and OnChanged see the panel already showing the change; the
        // rebuild also clears any list selection.
        SetResponse(GetTrigger());
        if (statementChanged != null)
        {
            statementChanged(this, index, response);
        }
        OnChanged();
    }

    private void AddCondition(object sender, EventArgs e)
    {
        // The blank entry is a string, not a Condition, so it gives null here.
        Condition condition = ConditionChoice.SelectedItem as Condition;
        if (condition != null)
        {
            GetTrigger().ConStatements.Add(new Trigger.ConditionStatement(condition));
            // The new statement is always appended, so its index is the last one: with two
            // statements already, it is 2.
            OnStatementChanged(GetTrigger().ConStatements.Count - 1, condition);
        }
    }

    private void RemoveCondition(object sender, EventArgs e)
    {
        // SelectedIndex is -1 when nothing is selected.
        int index = ConditionList.SelectedIndex;
        if (index >= 0)
        {
            // Taken before RemoveAt, so listeners are told which condition was removed.
            Condition condition = GetTrigger().ConStatements[index].Condition;
            GetTrigger().ConStatements.RemoveAt(index);
            OnStatementChanged(index, condition);
        }
    }

    private void AddEffect(object sender, EventArgs e)
    {
        Effect effect = EffectChoice.SelectedItem as Effect;
        if (effect != null)
        {
            // DelayBox allows one decimal place and at most 3600, so a delay runs from 0 to one
            // hour in tenths of a second; 1.5 gives 1.5 seconds.
            TimeSpan delay = TimeSpan.FromSeconds((double)DelayBox.Value);
            GetTrigger().EffStatements.Add(new Trigger.EffectStatement(effect, new Trigger.EffectStatement.DelayValue(delay)));
            OnStatementChanged(GetTrigger().EffStatements.Count - 1, effect);
        }
    }

    private void RemoveEffect(object sender, EventArgs e)
    {
        int index = EffectList.SelectedIndex;
        if (index >= 0)
        {
            Effect effect = GetTrigger().EffStatements[index].Effect;
            GetTrigger().EffStatements.RemoveAt(index);
            OnStatementChanged(index, effect);
        }
    }

    private void _ChangeName(object sender, EventArgs e)
    {
        if (GetTrigger() == null || loading)
        {
            return;
        }
        // OnChanged runs only when Rename returns true.
        if (Rename(NameBox))
        {
            OnChanged();
        }
    }

    private void _ChangeOn(object sender, EventArgs e)
    {
        if (GetTrigger() != null && !loading)
        {
            GetTrigger().Enabled = OnBox.Checked;
            OnChanged();
        }
    }

    /// <summary>
    /// A double-click asks for the statement; a right-click names its response to the ItemChanged
    /// listeners, so the main window can show it.
    /// </summary>
    private void _StatementMouseUp(object sender, MouseEventArgs e)
    {
        ListBox list = (ListBox)sender;
        // IndexFromPoint gives -1 for a point below the last item, so clicks on empty list space
        // are ignored.
        int index = list.IndexFromPoint(e.Location);
        if (index < 0 || e.Button != MouseButtons.Right)
        {
            return;
        }
        if (list == ConditionList && conditionChanged != null)
        {
            Condition condition = GetTrigger().ConStatements[index].Condition;
            // The index sent is the condition's position in the conditions collection, not in the
            // trigger's statements.
            conditionChanged(this, ResponseType.Condition, conditions.IndexOf(condition), condition.Name);
        }
        else if (list == EffectList && effectChanged != null)
        {
            Effect effect = GetTrigger().EffStatements[index].Effect;
            effectChanged(this, ResponseType.Effect, effects.IndexOf(effect), effect.Name);
        }
    }

    private void _StatementDoubleClick(object sender, EventArgs e)
    {
        ListBox list = (ListBox)sender;
        if (list.SelectedIndex < 0 || statementRequested == null)
        {
            return;
        }
        // Only the two statement lists are wired to this handler, so any list other than
        // ConditionList is the effect list.
        Response response = list == ConditionList
            ? (Response)GetTrigger().ConStatements[list.SelectedIndex].Condition
            : GetTrigger().EffStatements[list.SelectedIndex].Effect;
        statementRequested(this, list.SelectedIndex, response);
    }

    private void _Enter(object sender, EventArgs e)
    {
        if (entered != null)
        {
            // Forwards the control that got focus as sender, whereas _KeyUp sends this panel.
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
            keyUp(this, e);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEnteredHandler(EventHandler handler)
    {
        // Synchronized locks this instance, so concurrent additions cannot lose a handler from the
        // combined delegate.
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
    public void AddConditionChangedHandler(ItemChangedHandler handler)
    {
        conditionChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEffectChangedHandler(ItemChangedHandler handler)
    {
        effectChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddConditionHandler(ConditionHandler handler)
    {
        statementChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddConditionRequestHandler(ConditionHandler handler)
    {
        statementRequested += handler;
    }

    /// <summary>
    /// Places every control at fixed bounds and wires its events. The choice boxes use
    /// DropDownList, so an entry can only be picked and never typed, and DisplayMember shows each
    /// response by Name. Enter, Leave and KeyUp are forwarded from the six input fields but not
    /// from OnBox or the buttons.
    /// </summary>
    private void InitializeComponent()
    {
        Label nameLabel = new Label();
        Label conditionsLabel = new Label();
        Label effectsLabel = new Label();
        Label delayLabel = new Label();
        Button addCondition = new Button();
        Button removeCondition = new Button();
        Button addEffect = new Button();
        Button removeEffect = new Button();
        NameBox = new TextBox();
        OnBox = new CheckBox();
        ConditionList = new ListBox();
        EffectList = new ListBox();
        ConditionChoice = new ComboBox();
        EffectChoice = new ComboBox();
        DelayBox = new NumericUpDown();

        nameLabel.Text = "Name:";
        nameLabel.SetBounds(3, 8, 42, 13);
        NameBox.SetBounds(47, 5, 188, 20);
        NameBox.TextChanged += new EventHandler(_ChangeName);
        OnBox.Text = "On";
        OnBox.SetBounds(250, 5, 60, 20);
        OnBox.CheckedChanged += new EventHandler(_ChangeOn);

        conditionsLabel.Text = "Conditions (all must hold):";
        conditionsLabel.SetBounds(3, 30, 280, 13);
        ConditionList.SetBounds(3, 45, 280, 45);
        ConditionChoice.DropDownStyle = ComboBoxStyle.DropDownList;
        ConditionChoice.DisplayMember = "Name";
        ConditionChoice.SetBounds(3, 95, 160, 21);
        addCondition.Text = "Add";
        addCondition.SetBounds(168, 94, 55, 23);
        addCondition.Click += new EventHandler(AddCondition);
        removeCondition.Text = "Remove";
        removeCondition.SetBounds(228, 94, 55, 23);
        removeCondition.Click += new EventHandler(RemoveCondition);

        effectsLabel.Text = "Effects (in order, each after its delay):";
        effectsLabel.SetBounds(295, 30, 290, 13);
        EffectList.SetBounds(295, 45, 290, 45);
        EffectChoice.DropDownStyle = ComboBoxStyle.DropDownList;
        EffectChoice.DisplayMember = "Name";
        EffectChoice.SetBounds(295, 95, 120, 21);
        DelayBox.DecimalPlaces = 1;
        DelayBox.Maximum = 3600;
        DelayBox.SetBounds(420, 95, 45, 21);
        delayLabel.Text = "s";
        delayLabel.SetBounds(466, 98, 10, 13);
        addEffect.Text = "Add";
        addEffect.SetBounds(478, 94, 52, 23);
        addEffect.Click += new EventHandler(AddEffect);
        removeEffect.Text = "Remove";
        removeEffect.SetBounds(533, 94, 55, 23);
        removeEffect.Click += new EventHandler(RemoveEffect);

        foreach (Label label in new Label[] { nameLabel, conditionsLabel, effectsLabel, delayLabel })
        {
            label.AutoSize = true;
        }
        foreach (ListBox list in new ListBox[] { ConditionList, EffectList })
        {
            list.MouseUp += new MouseEventHandler(_StatementMouseUp);
            list.DoubleClick += new EventHandler(_StatementDoubleClick);
        }
        foreach (Control field in new Control[] { NameBox, ConditionList, EffectList, ConditionChoice, EffectChoice, DelayBox })
        {
            field.Enter += new EventHandler(_Enter);
            field.Leave += new EventHandler(_Leave);
            field.KeyUp += new KeyEventHandler(_KeyUp);
        }
        Controls.AddRange(new Control[] { nameLabel, NameBox, OnBox, conditionsLabel, ConditionList, ConditionChoice, addCondition, removeCondition,
            effectsLabel, EffectList, EffectChoice, DelayBox, delayLabel, addEffect, removeEffect });
    }
}
