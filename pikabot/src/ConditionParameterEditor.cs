/*
 * A one-row editor that binds to a single condition parameter and shows its name, comparison
 * operator and value in three dropdowns beside a command panel. Binding runs both ways.
 * SetParameter subscribes to the parameter's change events so the Fill methods redraw lists and
 * selections, and the combo handlers write user choices back into the parameter and raise Changed.
 * The value handler picks how to turn text into a value from the parameter's class and the type of
 * its current value. The isUpdating flag keeps it from writing back while the editor refreshes
 * itself. Enter, leave, key-up, text-selected and right-click activity on the value box is passed
 * on to subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

using telvevik;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions.parameters;
using telvevik.pikabot.botengine.conditions.parameters.response;
using telvevik.pikabot.botengine.variables.system;

public sealed class ConditionParameterEditor : UserControl
{
    private IContainer components = null;
    private Label indexLabel;
    private TableLayoutPanel table;
    internal Nevron.UI.WinForm.Controls.NComboBox nameComboBox;
    internal Nevron.UI.WinForm.Controls.NComboBox operatorComboBox;
    internal Nevron.UI.WinForm.Controls.NComboBox valueComboBox;
    private BotCommandPanel dropdownButtons;
    /// <summary>
    /// True while the editor sets the value box itself; only ValuesCombo_TextChanged checks it, so
    /// the name and operator handlers still write back during a refresh.
    /// </summary>
    private bool isUpdating = false;

    /// <summary>
    /// The bound parameter, null until SetParameter runs; most getters and the combo handlers
    /// dereference it directly, so a parameter must be set before they are used.
    /// </summary>
    protected ConditionParameter conditionParameter;

    /// <summary>
    /// Handler chains for the events this editor passes on; each is changed only through the
    /// synchronized Add/Remove methods below and invoked only when non-null.
    /// </summary>
    private EventHandler enterHandlers;
    private EventHandler leaveHandlers;
    private KeyEventHandler keyUpHandlers;
    private EventHandler changedHandlers;
    private StringEventHandler textSelectedHandlers;
    private ResponseEditorBase.ItemChangedHandler responseMenuHandlers;

    public ConditionParameterEditor()
    {
        InitializeComponent();
        // Docked to the top so that several editors added to one container stack as rows.
        Dock = DockStyle.Top;
    }

    /// <summary>
    /// Chains to the parameterless constructor so the child controls exist before SetParameter
    /// fills them.
    /// </summary>
    public ConditionParameterEditor(ConditionParameterBase Condition_Parameter) : this()
    {
        SetParameter(Condition_Parameter);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        // Unbinds, so the parameter, which lives on, no longer redraws this editor.
        if (disposing)
        {
            SetParameter(null);
        }
        base.Dispose(disposing);
    }

    #region Component Code ============================================
    /// <summary>
    /// Lays out one row of five fixed columns, 80 + 100 + 120 + 90 + 232 = 622 pixels, matching the
    /// control's width: label, name, operator, command panel, value. The name and operator boxes
    /// commit on every TextChanged and SelectedIndexChanged. The value box commits only on
    /// SelectedIndexChanged and Validated, so typed value text takes effect when focus leaves and
    /// validation passes. The value box's mouse and key handlers are hooked to the Up events.
    /// </summary>
    private void InitializeComponent()
    {
        this.indexLabel = new System.Windows.Forms.Label();
        this.table = new System.Windows.Forms.TableLayoutPanel();
        this.operatorComboBox = new Nevron.UI.WinForm.Controls.NComboBox();
        this.nameComboBox = new Nevron.UI.WinForm.Controls.NComboBox();
        this.valueComboBox = new Nevron.UI.WinForm.Controls.NComboBox();
        this.dropdownButtons = new BotCommandPanel();
        this.table.SuspendLayout();
        this.SuspendLayout();
        // 
        // indexLabel
        // 
        this.indexLabel.AutoSize = true;
        this.indexLabel.BackColor = System.Drawing.Color.Transparent;
        this.indexLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.indexLabel.Location = new System.Drawing.Point(2, 2);
        this.indexLabel.Margin = new System.Windows.Forms.Padding(2);
        this.indexLabel.Name = "indexLabel";
        this.indexLabel.Size = new System.Drawing.Size(76, 23);
        this.indexLabel.TabIndex = 1;
        this.indexLabel.Text = "Parameter";
        this.indexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // table
        // 
        this.table.AutoSize = true;
        this.table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.table.ColumnCount = 5;
        this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
        this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 232F));
        this.table.Controls.Add(this.operatorComboBox, 2, 0);
        this.table.Controls.Add(this.indexLabel, 0, 0);
        this.table.Controls.Add(this.nameComboBox, 1, 0);
        this.table.Controls.Add(this.valueComboBox, 4, 0);
        this.table.Controls.Add(this.dropdownButtons, 3, 0);
        this.table.Dock = System.Windows.Forms.DockStyle.Fill;
        this.table.Location = new System.Drawing.Point(0, 2);
        this.table.Name = "table";
        this.table.RowCount = 1;
        this.table.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.table.Size = new System.Drawing.Size(622, 27);
        this.table.TabIndex = 3;
        // 
        // operatorComboBox
        // 
        this.operatorComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.operatorComboBox.InteractiveBorder = true;
        this.operatorComboBox.ListProperties.ColumnOnLeft = false;
        this.operatorComboBox.Location = new System.Drawing.Point(182, 2);
        this.operatorComboBox.Margin = new System.Windows.Forms.Padding(2);
        this.operatorComboBox.Name = "operatorsCombo";
        this.operatorComboBox.Size = new System.Drawing.Size(116, 23);
        this.operatorComboBox.TabIndex = 1;
        this.operatorComboBox.TextChanged += new System.EventHandler(this.OperatorsCombo_TextChanged);
        this.operatorComboBox.SelectedIndexChanged += new System.EventHandler(this.OperatorsCombo_TextChanged);
        // 
        // nameComboBox
        // 
        this.nameComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.nameComboBox.InteractiveBorder = true;
        this.nameComboBox.ListProperties.ColumnOnLeft = false;
        this.nameComboBox.Location = new System.Drawing.Point(82, 2);
        this.nameComboBox.Margin = new System.Windows.Forms.Padding(2);
        this.nameComboBox.Name = "namesCombo";
        this.nameComboBox.Size = new System.Drawing.Size(96, 23);
        this.nameComboBox.TabIndex = 0;
        this.nameComboBox.TextChanged += new System.EventHandler(this.NamesCombo_TextChanged);
        this.nameComboBox.SelectedIndexChanged += new System.EventHandler(this.NamesCombo_TextChanged);
        // 
        // valueComboBox
        // 
        this.valueComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.valueComboBox.InteractiveBorder = true;
        this.valueComboBox.ListProperties.ColumnOnLeft = false;
        this.valueComboBox.ListProperties.Sorted = true;
        this.valueComboBox.Location = new System.Drawing.Point(392, 2);
        this.valueComboBox.Margin = new System.Windows.Forms.Padding(2);
        this.valueComboBox.Name = "valuesCombo";
        this.valueComboBox.Size = new System.Drawing.Size(228, 23);
        this.valueComboBox.TabIndex = 3;
        this.valueComboBox.Validated += new System.EventHandler(this.ValuesCombo_TextChanged);
        this.valueComboBox.Leave += new System.EventHandler(this.valuesCombo_Leave);
        this.valueComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.valuesCombo_KeyUp);
        this.valueComboBox.Enter += new System.EventHandler(this.valuesCombo_Enter);
        this.valueComboBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.valuesCombo_MouseUp);
        this.valueComboBox.SelectedIndexChanged += new System.EventHandler(this.ValuesCombo_TextChanged);
        // 
        // dropdownButtons
        // 
        this.dropdownButtons.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dropdownButtons.Location = new System.Drawing.Point(302, 2);
        this.dropdownButtons.Margin = new System.Windows.Forms.Padding(2);
        this.dropdownButtons.Name = "dropdownButtons";
        this.dropdownButtons.Size = new System.Drawing.Size(86, 23);
        this.dropdownButtons.TabIndex = 2;
        this.dropdownButtons.AddMessageHandler(new BotCommandPanel.MessageHandler(this.dropdownButtons_MessageRaised));
        // 
        // ConditionParameterEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.table);
        this.DoubleBuffered = true;
        this.MinimumSize = new System.Drawing.Size(560, 0);
        this.Name = "ConditionParameterList";
        this.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
        this.Size = new System.Drawing.Size(622, 31);
        this.table.ResumeLayout(false);
        this.table.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region Properties ================================================

    public ConditionParameterBase GetParameter()
    {
        return conditionParameter;
    }

    /// <summary>
    /// Moves the event subscriptions from the old parameter to the new one; removing them first
    /// stops a previous parameter from still redrawing this editor. Each list event is paired with
    /// the Fill overload that takes a list, and each single-item event with the one that takes an
    /// item. Passing null unbinds, and RefreshView then returns at once.
    /// </summary>
    public void SetParameter(ConditionParameterBase Condition_Parameter)
    {
        if (conditionParameter != null)
        {
            conditionParameter.NameChanged -= new ConditionParameterBase.NameChangedEventHandler(FillNames);
            conditionParameter.NameListChanged -= new ConditionParameterBase.NameListChangedEventHandler(FillNames);
            conditionParameter.OperatorChanged -= new ConditionParameter.OperatorChangedEventHandler(FillOperators);
            conditionParameter.OperatorsChanged -= new ConditionParameter.OperatorsChangedEventHandler(FillOperators);
            conditionParameter.ValueChanged -= new ConditionParameterBase.ValueChangedEventHandler(FillValues);
            conditionParameter.ValueListChanged -= new ConditionParameterBase.ValueListChangedEventHandler(FillValues);
        }

        conditionParameter = (ConditionParameter)Condition_Parameter;

        if (conditionParameter != null)
        {
            conditionParameter.NameChanged += new ConditionParameterBase.NameChangedEventHandler(FillNames);
            conditionParameter.NameListChanged += new ConditionParameterBase.NameListChangedEventHandler(FillNames);
            conditionParameter.OperatorChanged += new ConditionParameter.OperatorChangedEventHandler(FillOperators);
            conditionParameter.OperatorsChanged += new ConditionParameter.OperatorsChangedEventHandler(FillOperators);
            conditionParameter.ValueChanged += new ConditionParameterBase.ValueChangedEventHandler(FillValues);
            conditionParameter.ValueListChanged += new ConditionParameterBase.ValueListChangedEventHandler(FillValues);
        }

        // The whole refresh runs with isUpdating set, so selecting the initial value is not taken
        // as a user edit.
        isUpdating = true;
        RefreshView();
        isUpdating = false;
    }

    public List<ConditionOperatorType> GetOperators()
    {
        return conditionParameter.Operators;
    }

    public ConditionOperatorType GetOperator()
    {
        return conditionParameter.conditionOperator;
    }

    /// <summary>
    /// Writes straight into the parameter, then redraws all three boxes.
    /// </summary>
    public void SetOperator(ConditionOperatorType Operator)
    {
        conditionParameter.conditionOperator = Operator;
        RefreshView();
    }

    public List<string> GetNames()
    {
        return conditionParameter.Names;
    }

    public string GetName()
    {
        return conditionParameter.Name;
    }

    public void SetName(string Name)
    {
        conditionParameter.Name = Name;
        RefreshView();
    }

    public object GetValue()
    {
        return conditionParameter.Value;
    }

    /// <summary>
    /// Unlike SetName and SetOperator this does not call RefreshView; the box follows only if the
    /// parameter raises ValueChanged, which reaches FillValues through the SetParameter
    /// subscription.
    /// </summary>
    public void SetValue(object Value)
    {
        conditionParameter.Value = Value;
    }

    public List<object> GetValues()
    {
        return conditionParameter.Values;
    }

    public int GetIndex()
    {
        return conditionParameter.Index;
    }
    #endregion

    #region Functions =================================================
    /// <summary>
    /// Rebuilds the value list and decides how it may be edited from the type of the first item
    /// only; later items are not inspected. Enums, several strings, system variables and responses
    /// give a fixed pick list, and anything else, including a single string, stays editable. For
    /// example, ["a", "b"] is fixed while ["a"] lets the user type. A null or empty list disables
    /// the whole editor, not just the value box.
    /// </summary>
    private void FillValues(ConditionParameterBase Condition_Parameter, List<object> Values)
    {
        valueComboBox.Items.Clear();
        // Add new values
        if (Values != null && Values.Count > 0)
        {
            // The command panel only appends text, so it is enabled only when the first value is a
            // string or an int.
            if (Values[0].GetType() == typeof(string) || Values[0].GetType() == typeof(int))
            {
                dropdownButtons.Enabled = true;
            }
            else
            {
                dropdownButtons.Enabled = false;
            }

            // Enum types have Enum as their direct base type; their entries come from
            // Core.EnumToList.
            if (Values[0].GetType().BaseType == typeof(Enum))
            {
                valueComboBox.Items.AddRange(Core.EnumToList(Values).ToArray());
                valueComboBox.Editable = false;
            }
            else if (Values[0].GetType() == typeof(string) && Values.Count > 1)
            {
                valueComboBox.Items.AddRange(Values.ToArray());
                valueComboBox.Editable = false;
            }
            else if (Values[0] is SystemVariable)
            {
                valueComboBox.Items.AddRange(Values.ToArray());
                valueComboBox.Editable = false;
            }
            else if (Core.CheckAncestor(Values[0], typeof(Response)))
            {
                // Responses are listed by Name, and ValuesCombo_TextChanged maps the chosen name
                // back to the Response object.
                string[] names = new string[Values.Count];
                for (int i = 0; i < Values.Count; i++)
                {
                    names[i] = ((Response)Values[i]).Name;
                }
                valueComboBox.Items.AddRange(names);
                valueComboBox.Editable = false;
            }
            else
            {
                valueComboBox.Items.AddRange(Values.ToArray());
                valueComboBox.Editable = true;
            }
            Enabled = true;
        }
        else
        {
            Enabled = false;
        }
    }

    /// <summary>
    /// Shows the current value. A null value on a response list clears the box text under
    /// isUpdating, so the reset is not handled as a selection. A null value on any other list
    /// leaves the old text showing.
    /// </summary>
    private void FillValues(ConditionParameterBase Condition_Parameter, object Value)
    {
        if (Value != null)
        {
            ComboBoxHelper.SetComboBoxDisplayValue(valueComboBox, Value);
        }
        else if (conditionParameter.Values != null && conditionParameter.Values.Count > 0 && Core.CheckAncestor(conditionParameter.Values[0], typeof(Response)))
        {
            isUpdating = true;

            valueComboBox.ResetText();

            isUpdating = false;
        }
    }

    /// <summary>
    /// Operators are listed in their Core.EnumToString form, which OperatorsCombo_TextChanged
    /// converts back with Core.StringToEnum.
    /// </summary>
    private void FillOperators(ConditionParameterBase Condition_Parameter, List<ConditionOperatorType> Value)
    {
        operatorComboBox.Items.Clear();
        if (Value != null)
        {
            foreach (ConditionOperatorType ConditionOperator in Value)
            {
                operatorComboBox.Items.Add(Core.EnumToString(ConditionOperator));
            }
        }
    }
    private void FillOperators(ConditionParameterBase Condition_Parameter, ConditionOperatorType Value)
    {
        ComboBoxHelper.SetComboBoxDisplayValue(operatorComboBox, Value);
    }

    private void FillNames(ConditionParameterBase Condition_Parameter, List<string> Value)
    {
        nameComboBox.Items.Clear();

        // Add new names
        if (Value != null)
        {
            nameComboBox.Items.AddRange(Value.ToArray());
        }
    }

    private void FillNames(ConditionParameterBase Condition_Parameter, string Value)
    {
        if (Value != null)
        {
            ComboBoxHelper.SetComboBoxDisplayValue(nameComboBox, Value);
        }
    }

    /// <summary>
    /// Runs on every keystroke as well as on selection, so the parameter's name also follows partly
    /// typed text.
    /// </summary>
    private void NamesCombo_TextChanged(object sender, EventArgs e)
    {
        // Set name
        conditionParameter.Name = nameComboBox.Text;
        RaiseChanged();
    }

    private void OperatorsCombo_TextChanged(object sender, EventArgs e)
    {
        // Set Operator
        conditionParameter.conditionOperator = (ConditionOperatorType)Core.StringToEnum(operatorComboBox.Text, typeof(ConditionOperatorType));
        RaiseChanged();
    }

    /// <summary>
    /// Converts the box text into a parameter value, checking in a fixed order: the response-backed
    /// parameter classes first, then the type of the current value. The later checks call
    /// conditionParameter.Value.GetType(), so they need a non-null current value. Text-selected
    /// subscribers get the raw text before any conversion, even when that conversion later fails.
    /// </summary>
    private void ValuesCombo_TextChanged(object sender, EventArgs e)
    {
        if (isUpdating)
        {
            return;
        }
        // Set text
        if (textSelectedHandlers != null)
        {
            textSelectedHandlers(this, valueComboBox.Text);
        }

        // The control contains Responses
        if (conditionParameter.GetType() == typeof(BotGroupConditionParameter) || conditionParameter.GetType() == typeof(VariableConditionParameter) || conditionParameter.GetType() == typeof(TriggerConditionParameter))
        {
            foreach (object response in GetValues())
            {
                if (((Response)response).Name == valueComboBox.Text)
                {
                    conditionParameter.Value = response;
                    RaiseChanged();
                    return;
                }
            }
            // No response has this name, so the value is cleared; Changed is not raised on this
            // path.
            conditionParameter.Value = null;
            return;
        }

        // The control contains enums
        if (Core.CheckAncestor(conditionParameter.Value.GetType(), typeof(Enum)))
        {
            // The enum type comes from the current value, so the text must name a member of that
            // same enum.
            conditionParameter.Value = Core.StringToEnum(valueComboBox.Text, conditionParameter.Value.GetType());
            RaiseChanged();
            return;
        }

        // The control contains dates and times
        if (conditionParameter.Value.GetType() == typeof(DateTime))
        {
            DateTime result;
            // Text that does not parse leaves the previous date in place and raises nothing.
            if (DateTime.TryParse(valueComboBox.Text, out result))
            {
                conditionParameter.Value = result;
                RaiseChanged();
            }
            return;
        }
        if (conditionParameter.Value.GetType() == typeof(TimeSpan))
        {
            // Time spans are parsed as a clock time and only the time of day is kept; for example
            // "14:30" gives 14:30:00.
            DateTime result;
            if (DateTime.TryParse(valueComboBox.Text, out result))
            {
                conditionParameter.Value = result.TimeOfDay;
                RaiseChanged();
            }
            return;
        }

        // The control contains generic or system variables of the BOT
        if (conditionParameter.Value is SystemVariable)
        {
            // Matches the text against each variable's FriendlyText; unlike the response path,
            // text that matches no variable throws instead of clearing the value.
            foreach (object Variable in GetValues())
            {
                SystemVariable systemVariable = (SystemVariable)Variable;
                if (systemVariable.FriendlyText == valueComboBox.Text)
                {
                    conditionParameter.Value = systemVariable;
                    RaiseChanged();
                    return;
                }
            }
            throw new Exception("The value is unexpected. There is no " + valueComboBox.Text);
        }

        // The control contains miscelaneous texts
        conditionParameter.Value = valueComboBox.Text;
        RaiseChanged();
    }

    /// <summary>
    /// Refills each box's list before setting its selection, so the selection is applied to the new
    /// entries; for Index 2 the label reads "Parameter 2".
    /// </summary>
    public void RefreshView()
    {
        if (conditionParameter == null)
        {
            return;
        }
        indexLabel.Text = "Parameter " + conditionParameter.Index;
        FillNames(conditionParameter, GetNames());
        FillNames(conditionParameter, GetName());
        FillOperators(conditionParameter, GetOperators());
        FillOperators(conditionParameter, GetOperator());
        FillValues(conditionParameter, GetValues());
        FillValues(conditionParameter, GetValue());
    }
    #endregion

    #region Events ====================================================
    /// <summary>
    /// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
    /// handler from the combined delegate.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEnterHandler(EventHandler handler)
    {
        enterHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEnterHandler(EventHandler handler)
    {
        enterHandlers -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeaveHandler(EventHandler handler)
    {
        leaveHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveLeaveHandler(EventHandler handler)
    {
        leaveHandlers -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddKeyUpHandler(KeyEventHandler handler)
    {
        keyUpHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveKeyUpHandler(KeyEventHandler handler)
    {
        keyUpHandlers -= handler;
    }

    /// <summary>
    /// Passes the value combo box as sender, whereas key-up and Changed pass this editor.
    /// </summary>
    private void valuesCombo_Enter(object sender, EventArgs e)
    {
        if (enterHandlers != null)
        {
            enterHandlers(sender, e);
        }
    }

    private void valuesCombo_Leave(object sender, EventArgs e)
    {
        if (leaveHandlers != null)
        {
            leaveHandlers(sender, e);
        }
    }

    /// <summary>
    /// Runs on the value box's KeyUp and reports this editor as sender.
    /// </summary>
    private void valuesCombo_KeyUp(object sender, KeyEventArgs e)
    {
        if (keyUpHandlers != null)
        {
            keyUpHandlers(this, e);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChangedHandler(EventHandler handler)
    {
        changedHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChangedHandler(EventHandler handler)
    {
        changedHandlers -= handler;
    }

    /// <summary>
    /// Raised after each committed name, operator or value change.
    /// </summary>
    protected void RaiseChanged()
    {
        if (changedHandlers != null)
        {
            changedHandlers(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Command panel text is appended to the end of the current value and committed at once,
    /// without waiting for validation.
    /// </summary>
    private void dropdownButtons_MessageRaised(object sender, string text)
    {
        valueComboBox.Text += text;
        ValuesCombo_TextChanged(sender, EventArgs.Empty);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddTextSelectedHandler(StringEventHandler handler)
    {
        textSelectedHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveTextSelectedHandler(StringEventHandler handler)
    {
        textSelectedHandlers -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddResponseMenuHandler(ResponseEditorBase.ItemChangedHandler handler)
    {
        responseMenuHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveResponseMenuHandler(ResponseEditorBase.ItemChangedHandler handler)
    {
        responseMenuHandlers -= handler;
    }

    /// <summary>
    /// Runs on mouse-up. A right click on a non-empty value of a bot group, trigger or variable
    /// parameter reports the matching ResponseType with the selected index and text; other
    /// parameter types are ignored.
    /// </summary>
    private void valuesCombo_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right && valueComboBox.Text != string.Empty && responseMenuHandlers != null)
        {
            ResponseType responseType;
            if (GetParameter().GetType() == typeof(BotGroupConditionParameter))
            {
                responseType = ResponseType.BotGroup;
            }
            else if (GetParameter().GetType() == typeof(TriggerConditionParameter))
            {
                responseType = ResponseType.Trigger;
            }
            else if (GetParameter().GetType() == typeof(VariableConditionParameter))
            {
                responseType = ResponseType.Variable;
            }
            else
            {
                return;
            }
            responseMenuHandlers(this, responseType, valueComboBox.SelectedIndex, valueComboBox.Text);
        }
    }
    #endregion
}
