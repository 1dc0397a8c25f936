/*
 * Presents one parameter of an automated action as a single row: an index label, a combo for the
 * parameter's name, a command panel, and a combo for its value. SetParameter subscribes to the
 * parameter's four change events, and the matching handlers repopulate or reselect the combos;
 * RefreshView replays all four in order to fill the row. Edits in the combos flow back the other
 * way, into parameter.Name or parameter.Value, then notify the host's changed handlers. Focus,
 * key-up, committed-text and right-click events are forwarded to handler lists that hosts register
 * through the Add and Remove methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.effects.parameters.response;

public sealed class ParameterEditor : UserControl
{
    protected EffectParameter parameter;
    private EventHandler enterHandler;
    private EventHandler leaveHandler;
    private KeyEventHandler keyUpHandler;
    /// <summary>
    /// Set only while the value text is being cleared, so that valueCombo_Changed returns early
    /// instead of writing that cleared text back into the parameter.
    /// </summary>
    private bool suppressValueChange;
    private EventHandler changedHandler;
    private telvevik.StringEventHandler textCommittedHandler;
    private ResponseEditorBase.ItemChangedHandler contextMenuHandler;
    private IContainer components;
    private TableLayoutPanel layoutPanel;
    private Label indexLabel;
    internal NComboBox valueCombo;
    internal NComboBox nameCombo;
    internal BotCommandPanel actionControl;

    public ParameterEditor()
    {
        InitializeComponent();
        // Docking to the top lets several rows stack vertically in a host container.
        this.Dock = DockStyle.Top;
    }

    public ParameterEditor(EffectParameter parameter) : this()
    {
        SetParameter(parameter);
    }

    public EffectParameter GetParameter()
    {
        return parameter;
    }

    /// <summary>
    /// The old parameter's handlers are detached before the new ones are attached, so a reused
    /// editor never reacts to a parameter it no longer shows. A null value is accepted; RefreshView
    /// then returns early and the controls keep their previous contents.
    /// </summary>
    public void SetParameter(EffectParameter value)
    {
        if (parameter != null)
        {
            parameter.NameChanged -= new EffectParameter.NameChangedEventHandler(OnNameChanged);
            parameter.NameListChanged -= new EffectParameter.NameListChangedEventHandler(OnNameListChanged);
            parameter.ValueChanged -= new EffectParameter.ValueChangedEventHandler(OnValueChanged);
            parameter.ValueListChanged -= new EffectParameter.ValueListChangedEventHandler(OnValueListChanged);
        }
        parameter = value;
        if (parameter != null)
        {
            parameter.NameChanged += new EffectParameter.NameChangedEventHandler(OnNameChanged);
            parameter.NameListChanged += new EffectParameter.NameListChangedEventHandler(OnNameListChanged);
            parameter.ValueChanged += new EffectParameter.ValueChangedEventHandler(OnValueChanged);
            parameter.ValueListChanged += new EffectParameter.ValueListChangedEventHandler(OnValueListChanged);
        }
        RefreshView();
    }

    /// <summary>
    /// These accessors dereference parameter directly and throw NullReferenceException if no
    /// parameter is set.
    /// </summary>
    public List<string> GetNames()
    {
        return parameter.Names;
    }

    public string GetParameterName()
    {
        return parameter.Name;
    }

    public void SetName(string name)
    {
        parameter.Name = name;
        RefreshView();
    }

    public object GetValue()
    {
        return parameter.Value;
    }

    public void SetValue(object value)
    {
        parameter.Value = value;
    }

    public List<object> GetValues()
    {
        return parameter.Values;
    }

    public int GetIndex()
    {
        return parameter.Index;
    }

    /// <summary>
    /// Only the first element is inspected to choose the mode, so the list is treated as holding a
    /// single kind of value. A null or empty list disables the whole row.
    /// </summary>
    private void OnValueListChanged(EffectParameter sender, List<object> values)
    {
        valueCombo.Items.Clear();
        if (values != null && values.Count > 0)
        {
            // BaseType equals Enum for any enum value, so enum lists become a fixed, non-editable
            // choice.
            if (values[0].GetType().BaseType == typeof(Enum))
            {
                valueCombo.Items.AddRange(telvevik.Core.EnumToList(values).ToArray());
                valueCombo.Editable = false;
                actionControl.Enabled = false;
            }
            else if (telvevik.Core.CheckAncestor(values[0], typeof(Response)))
            {
                string[] names = new string[values.Count];
                for (int i = 0; i < values.Count; i++)
                {
                    names[i] = ((Response)values[i]).Name;
                }
                valueCombo.Items.AddRange(names);
                valueCombo.Editable = false;
                actionControl.Enabled = false;
            }
            else
            {
                valueCombo.Items.AddRange(values.ToArray());
                valueCombo.Editable = true;
                // Only free-text values enable the command panel, whose messages are appended to
                // the value text.
                actionControl.Enabled = true;
            }
            this.Enabled = true;
            return;
        }
        this.Enabled = false;
    }

    private void OnValueChanged(EffectParameter sender, object value)
    {
        if (value != null)
        {
            ComboBoxHelper.SetComboBoxDisplayValue(valueCombo, value);
            return;
        }
        // A null value clears the text only for Response lists; for other lists the last shown
        // text is kept.
        if (parameter.Values != null && parameter.Values.Count > 0 && telvevik.Core.CheckAncestor(parameter.Values[0], typeof(Response)))
        {
            suppressValueChange = true;
            valueCombo.ResetText();
            suppressValueChange = false;
        }
    }

    private void OnNameListChanged(EffectParameter sender, List<string> names)
    {
        nameCombo.Items.Clear();
        if (names != null)
        {
            nameCombo.Items.AddRange(names.ToArray());
        }
    }

    private void OnNameChanged(EffectParameter sender, string name)
    {
        if (name != null)
        {
            ComboBoxHelper.SetComboBoxDisplayValue(nameCombo, name);
        }
    }

    private void nameCombo_Changed(object sender, EventArgs e)
    {
        parameter.Name = nameCombo.Text;
        OnChanged();
    }

    private void valueCombo_Changed(object sender, EventArgs e)
    {
        if (suppressValueChange)
        {
            return;
        }
        if (textCommittedHandler != null)
        {
            textCommittedHandler(this, valueCombo.Text);
        }
        Type parameterType = parameter.GetType();
        // The type test uses exact equality, so subclasses of these three types fall through to
        // the plain string assignment below.
        if (parameterType == typeof(BotGroupEffectParameter) || parameterType == typeof(VariableEffectParameter) || parameterType == typeof(TriggerEffectParameter))
        {
            // The first Response whose Name equals the text wins, so with duplicate names the
            // earlier item is chosen. If no name matches, Value becomes null and no changed notice
            // is raised.
            foreach (object item in GetValues())
            {
                if (((Response)item).Name == valueCombo.Text)
                {
                    parameter.Value = item;
                    OnChanged();
                    return;
                }
            }
            parameter.Value = null;
            return;
        }
        parameter.Value = valueCombo.Text;
        OnChanged();
    }

    /// <summary>
    /// Lists are loaded before their current entries are selected, so the name and value display
    /// calls run against combos that already hold their items.
    /// </summary>
    public void RefreshView()
    {
        if (parameter == null)
        {
            return;
        }
        // The label shows a resource prefix followed by the parameter's Index; for example, Index
        // 3 gives that prefix with 3 appended.
        indexLabel.Text = ResourceStringLoader.GetString(-1425431734) + parameter.Index;
        OnNameListChanged(parameter, GetNames());
        OnNameChanged(parameter, GetParameterName());
        OnValueListChanged(parameter, GetValues());
        OnValueChanged(parameter, GetValue());
    }

    /// <summary>
    /// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
    /// delegate while combining.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddEnterHandler(EventHandler handler)
    {
        enterHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveEnterHandler(EventHandler handler)
    {
        enterHandler -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeaveHandler(EventHandler handler)
    {
        leaveHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveLeaveHandler(EventHandler handler)
    {
        leaveHandler -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddKeyUpHandler(KeyEventHandler handler)
    {
        keyUpHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveKeyUpHandler(KeyEventHandler handler)
    {
        keyUpHandler -= handler;
    }

    private void valueCombo_Enter(object sender, EventArgs e)
    {
        if (enterHandler != null)
        {
            enterHandler(sender, e);
        }
    }

    private void valueCombo_Leave(object sender, EventArgs e)
    {
        if (leaveHandler != null)
        {
            leaveHandler(sender, e);
        }
    }

    /// <summary>
    /// Unlike Enter and Leave, which pass on the combo as sender, key-up reports this editor as the
    /// sender.
    /// </summary>
    private void valueCombo_KeyUp(object sender, KeyEventArgs e)
    {
        if (keyUpHandler != null)
        {
            keyUpHandler(this, e);
        }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChangedHandler(EventHandler handler)
    {
        changedHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChangedHandler(EventHandler handler)
    {
        changedHandler -= handler;
    }

    protected void OnChanged()
    {
        if (changedHandler != null)
        {
            changedHandler(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The message is appended rather than replacing the text: a text of "Hello " and a message of
    /// "world" give "Hello world", which valueCombo_Changed then stores as the value.
    /// </summary>
    private void actionControl_MessageReceived(object sender, string message)
    {
        ComboBoxHelper.SetComboBoxDisplayValue(valueCombo, valueCombo.Text + message);
        valueCombo_Changed(sender, EventArgs.Empty);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddTextCommittedHandler(telvevik.StringEventHandler handler)
    {
        textCommittedHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveTextCommittedHandler(telvevik.StringEventHandler handler)
    {
        textCommittedHandler -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddContextMenuHandler(ResponseEditorBase.ItemChangedHandler handler)
    {
        contextMenuHandler += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveContextMenuHandler(ResponseEditorBase.ItemChangedHandler handler)
    {
        contextMenuHandler -= handler;
    }

    /// <summary>
    /// Fires only on a right button release with non-empty text and at least one handler
    /// registered. The parameter's exact type selects the response kind, and any other type
    /// produces no callback.
    /// </summary>
    private void valueCombo_MouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right && valueCombo.Text != string.Empty && contextMenuHandler != null)
        {
            ResponseType responseType;
            Type parameterType = GetParameter().GetType();
            if (parameterType == typeof(BotGroupEffectParameter))
            {
                responseType = ResponseType.BotGroup;
            }
            else if (parameterType == typeof(TriggerEffectParameter))
            {
                responseType = ResponseType.Trigger;
            }
            else if (parameterType == typeof(VariableEffectParameter))
            {
                responseType = ResponseType.Variable;
            }
            else
            {
                return;
            }
            contextMenuHandler(this, responseType, valueCombo.SelectedIndex, valueCombo.Text);
        }
    }

    /// <summary>
    /// Disposes designer-created components and unbinds the parameter, which lives on, before the
    /// base control releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing)
        {
            SetParameter(null);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// valueCombo_Changed is wired to both Validated and SelectedIndexChanged, so a single edit can
    /// write the value and notify twice. nameCombo writes back on every text change.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        valueCombo = new NComboBox();
        indexLabel = new Label();
        nameCombo = new NComboBox();
        actionControl = new BotCommandPanel();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();

        layoutPanel.AutoSize = true;
        layoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        layoutPanel.ColumnCount = 4;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120f));
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.Controls.Add(valueCombo, 3, 0);
        layoutPanel.Controls.Add(indexLabel, 0, 0);
        layoutPanel.Controls.Add(nameCombo, 1, 0);
        layoutPanel.Controls.Add(actionControl, 2, 0);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 2);
        layoutPanel.Name = ResourceStringLoader.GetString(-1425431717);
        layoutPanel.RowCount = 1;
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.Size = new Size(560, 25);
        layoutPanel.TabIndex = 4;

        valueCombo.Dock = DockStyle.Fill;
        valueCombo.InteractiveBorder = true;
        valueCombo.ListProperties.ColumnOnLeft = false;
        valueCombo.Location = new Point(352, 2);
        valueCombo.Margin = new Padding(2);
        valueCombo.Name = ResourceStringLoader.GetString(-1425431767);
        valueCombo.Size = new Size(206, 21);
        valueCombo.TabIndex = 2;
        valueCombo.Validated += new EventHandler(valueCombo_Changed);
        valueCombo.Leave += new EventHandler(valueCombo_Leave);
        valueCombo.KeyUp += new KeyEventHandler(valueCombo_KeyUp);
        valueCombo.Enter += new EventHandler(valueCombo_Enter);
        valueCombo.MouseUp += new MouseEventHandler(valueCombo_MouseUp);
        valueCombo.SelectedIndexChanged += new EventHandler(valueCombo_Changed);

        indexLabel.AutoSize = true;
        indexLabel.BackColor = Color.Transparent;
        indexLabel.Dock = DockStyle.Fill;
        indexLabel.Location = new Point(2, 2);
        indexLabel.Margin = new Padding(2);
        indexLabel.Name = ResourceStringLoader.GetString(-1425431747);
        indexLabel.Size = new Size(76, 21);
        indexLabel.TabIndex = 0;
        indexLabel.Text = ResourceStringLoader.GetString(-1425431796);
        indexLabel.TextAlign = ContentAlignment.MiddleCenter;

        nameCombo.Dock = DockStyle.Fill;
        nameCombo.InteractiveBorder = true;
        nameCombo.ListProperties.ColumnOnLeft = false;
        nameCombo.Location = new Point(82, 2);
        nameCombo.Margin = new Padding(2);
        nameCombo.Name = ResourceStringLoader.GetString(-1425431777);
        nameCombo.Size = new Size(146, 21);
        nameCombo.TabIndex = 0;
        nameCombo.TextChanged += new EventHandler(nameCombo_Changed);
        nameCombo.SelectedIndexChanged += new EventHandler(nameCombo_Changed);

        actionControl.AutoSize = true;
        actionControl.Dock = DockStyle.Fill;
        actionControl.Location = new Point(232, 2);
        actionControl.Margin = new Padding(2);
        actionControl.Name = ResourceStringLoader.GetString(-1425429262);
        actionControl.Size = new Size(116, 21);
        actionControl.TabIndex = 1;
        actionControl.AddMessageHandler(new BotCommandPanel.MessageHandler(actionControl_MessageReceived));

        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(layoutPanel);
        this.MinimumSize = new Size(560, 25);
        this.Name = ResourceStringLoader.GetString(-1425429253);
        this.Padding = new Padding(0, 2, 0, 2);
        this.Size = new Size(560, 29);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
