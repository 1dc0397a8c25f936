/*
 * Shows one chatbot variable in a two-column grid of labelled fields and writes the user's edits
 * back into it. SetResponse unhooks the previous variable and fills the fields from the new one
 * while m_Loading mutes the write-back handlers. It then subscribes to the new variable's change
 * events so that outside edits refresh the fields. Each field handler sets the matching variable
 * property and then calls OnChanged. A name edit first goes through a cancellable
 * check. Focus, leave and key-up events from the name and default-value fields are passed to
 * handlers that the host registers.
 */
using System.Collections.Generic;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.variables;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Runtime.CompilerServices;
using telvevik.pikabot;

	    public sealed class VariableEditor: ResponseEditorBase
    {
       #region Fields

       /// <summary>
       /// While true, _eleName_TextChanged, eleVarType_SelectedIndexChanged,
       /// _eleDefaultValue_Validated, eleVarScope_SelectedIndexChanged and
       /// elePushButton_SelectedIndexChanged return at once, so values the panel fills in itself are
       /// not written back to the variable.
       /// </summary>
       private bool m_Loading = false;
		
		private IContainer components = null;
		
		private Label _label1;
		
		private NTextBox _eleName;
		
		private TableLayoutPanel tableLayout;
		
		private Label _label2;
		
		private Label _labelVarType;
		
		private Label _labelScope;
		
		private NComboBox _eleDefaultValue;
		
		private NComboBox eleVarType;
		
		private NComboBox eleVarScope;
		
		private Label _labelPushButton;
		
		private NComboBox elePushButton;
		
		private ConditionOwner owner;
		
		private Variables varsProject;

       #endregion
		
		public VariableEditor()
			: base()
		{
			InitializeComponent();
			
			eleVarType.Items.Clear();
			
			// Replaces the designer's items with the values of the VariableType enum, so the type
			// list always matches the enum.
			var types = telvevik.Core.EnumToList(telvevik.Core.GetEnumValues(typeof(telvevik.pikabot.botengine.variables.Variable.VariableType)));
			
			foreach(var one in types){
				eleVarType.Items.Add(one);
			}
			//End Foreach
		}
		
		public ConditionOwner GetOwner()
		{
			return owner;
		}
		
		public void SetOwner(ConditionOwner value)
		{
			owner = value;
		}
		
		public Variables GetVariables()
		{
			return varsProject;
		}
		
		public void SetVariables(Variables value)
		{
			varsProject = value;
		}
		
		/// <summary>
		/// Casts, so a response that is not a Variable throws InvalidCastException
		/// here, and a null response gives null.
		/// </summary>
		private telvevik.pikabot.botengine.variables.Variable varCurrent
		{
			get
			{
				return (telvevik.pikabot.botengine.variables.Variable)editedResponse;
			}
		}
		
		public override Response GetResponse()
		{
			return editedResponse;
		}
		
		public override void SetResponse(Response value)
		{
				telvevik.Core.HaltDraw(this);

                // Detaches from the old variable before base.SetResponse replaces editedResponse;
                // otherwise the old variable would keep pushing its changes into this panel.
                if(varCurrent != null)
                {
                    varCurrent.NameChanged -= resp_NameChanged;
					varCurrent.CommentsChanged -= resp_CommentsChanged;
					varCurrent.TypeChanged -= varCurrent_TypeChanged;
					varCurrent.DefaultValueChanged -= varCurrent_DefaultValueChanged;
                }
                //End If
				
				base.SetResponse(value);
                
                if(varCurrent != null)
                {
                    varCurrent.NameChanged += resp_NameChanged;
					varCurrent.CommentsChanged += resp_CommentsChanged;
					varCurrent.TypeChanged += varCurrent_TypeChanged;
					varCurrent.DefaultValueChanged += varCurrent_DefaultValueChanged;
                    
                    m_Loading = true;

                    _eleName.Text = varCurrent.Name;
					
					ComboBoxHelper.SetComboBoxDisplayValue(eleVarType, varCurrent.Type);
					ComboBoxHelper.SetComboBoxDisplayValue(eleVarScope, varCurrent.Scope);
					ComboBoxHelper.SetComboBoxDisplayValue(elePushButton, varCurrent.PushButton);
					
					// Rebuilds the default-value choices for the loaded type; that also resets the
					// default field, so the stored default is applied afterwards on the next
					// statement.
					varCurrent_TypeChanged(null,varCurrent.Type);
					
					ComboBoxHelper.SetComboBoxDisplayValue(_eleDefaultValue, varCurrent.DefaultValue);
					
                    m_Loading = false;

                    this.Enabled = true;
                }
                else
                {
                    // With no variable the whole panel is disabled and the name, default and type
                    // texts are cleared.
                    this.Enabled = false;
                    _eleName.Text = string.Empty;
					_eleDefaultValue.ResetText();
					eleVarType.ResetText();
                }
                //End If

                telvevik.Core.ResumeDraw(this);

                this.Refresh();
		} //SetResponse
	   	
	   	#region " Local Events"
         
	   	/// <summary>
	   	/// Rebuilds the default-value field for the current type. Boolean gets a fixed,
	   	/// non-editable False/True list showing True. Text becomes free entry with nothing shown.
	   	/// Number becomes free entry showing "0". Any other enum value leaves the field unchanged.
	   	/// </summary>
	   	void varCurrent_TypeChanged(telvevik.pikabot.botengine.variables.Variable sender, telvevik.pikabot.botengine.variables.Variable.VariableType value)
		{
			
			ComboBoxHelper.SetComboBoxDisplayValue(eleVarType, varCurrent.Type);

			switch(varCurrent.Type){
				case telvevik.pikabot.botengine.variables.Variable.VariableType.Boolean:
					m_Loading = true;
					
					_eleDefaultValue.Items.Clear();
					_eleDefaultValue.Items.Add("False");
					_eleDefaultValue.Items.Add("True");
					
					m_Loading = false;
					
					ComboBoxHelper.SetComboBoxDisplayValue(_eleDefaultValue, _eleDefaultValue.Items[1]);
					
					_eleDefaultValue.Editable = false;
					
					break;
				case telvevik.pikabot.botengine.variables.Variable.VariableType.Text:
					
					_eleDefaultValue.Items.Clear();
					_eleDefaultValue.Editable = true;
					
					ComboBoxHelper.SetComboBoxDisplayValue(_eleDefaultValue, null);
					
					break;
				case  telvevik.pikabot.botengine.variables.Variable.VariableType.Number:
					_eleDefaultValue.Items.Clear();
					_eleDefaultValue.Editable = true;
					
					ComboBoxHelper.SetComboBoxDisplayValue(_eleDefaultValue, "0");
					
					break;
			}
			//End Select
			
		}
		
		void varCurrent_DefaultValueChanged(telvevik.pikabot.botengine.variables.Variable sender, object value)
		{
			ComboBoxHelper.SetComboBoxDisplayValue(_eleDefaultValue, varCurrent.DefaultValue);
		}
		
		void resp_CommentsChanged(Response sender, string value)
		{
			
		}

        void resp_NameChanged(Response sender, string value)
        {
           
        }

		private void _eleName_TextChanged(object sender, EventArgs e)
		{
			// Ignores keystrokes when no variable is loaded or while the panel is filling its own
			// fields.
			if(varCurrent is null || m_Loading){
				return;
			}
			
			// Starts uncancelled; any listener reached through OnBeforeRename can set
			// Cancel to reject the typed name.
			Canceller evt = new Canceller(Canceller.TargetType.NameValidation, false);
			base.OnBeforeRename(this,_eleName.Text,evt);
			
			if(evt.Cancel){
				SystemSounds.Beep.Play();
				// On rejection the box goes back to the variable's current name, and the variable
				// is never changed.
				m_Loading = true;
				_eleName.Text = varCurrent.Name;
				m_Loading = false;
				
				return;
			}
			//End If
         
        	varCurrent.Name = _eleName.Text;
        
        	// Tells the owner about the change, passing the project's whole variable set; SetOwner
        	// must have been called first, or this throws NullReferenceException.
        	GetOwner().onVariableChanged(GetVariables());
			OnChanged();
				
		}
		
		private void eleVarType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(varCurrent is null || m_Loading){
				return;
			}
			
			// Turns the selected combo text back into the VariableType value; for example,
			// "Number" becomes VariableType.Number.
			varCurrent.Type = (telvevik.pikabot.botengine.variables.Variable.VariableType)telvevik.Core.StringToEnum(eleVarType.Text, typeof(telvevik.pikabot.botengine.variables.Variable.VariableType));
			
			OnChanged();
				
		}
		
		
		private void _eleDefaultValue_Validated(object sender, EventArgs e)
		{
			if(varCurrent is null || m_Loading){
				return;
			}
			
			// Stores the raw text whatever the type is, so a Number variable can hold "12" or any
			// other string.
			varCurrent.DefaultValue = _eleDefaultValue.Text;
			
			OnChanged();
				
		}

		
		#region Event Handler Declarations
		
		
		#region Leave
		
		private System.EventHandler m_LeaveEvent;
		/// <summary>
		/// Synchronized locks the instance, so two threads adding or removing at once do not lose a
		/// handler; removing the last handler leaves the field null.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void AddLeftHandler(System.EventHandler value)
		{
			m_LeaveEvent = (System.EventHandler)System.Delegate.Combine(m_LeaveEvent, value);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void RemoveLeftHandler(System.EventHandler value)
		{
			m_LeaveEvent = (System.EventHandler)System.Delegate.Remove(m_LeaveEvent, value);
		}
		
		#endregion
		
		#region Enter
		
		private System.EventHandler m_EnterEvent;
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void AddEnteredHandler(System.EventHandler value)
		{
			m_EnterEvent = (System.EventHandler)System.Delegate.Combine(m_EnterEvent, value);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void RemoveEnteredHandler(System.EventHandler value)
		{
			m_EnterEvent = (System.EventHandler)System.Delegate.Remove(m_EnterEvent, value);
		}
		
		#endregion
		
		#region KeyUp
		private KeyEventHandler m_KeyUpEvent;
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void AddKeyReleasedHandler(KeyEventHandler value)
		{
			m_KeyUpEvent = (KeyEventHandler)System.Delegate.Combine(m_KeyUpEvent, value);
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void RemoveKeyReleasedHandler(KeyEventHandler value)
		{
			m_KeyUpEvent = (KeyEventHandler)System.Delegate.Remove(m_KeyUpEvent, value);
		}
		
		#endregion

		#endregion
		#region Event Handlers -- raising events

		#region Leave
		
		/// <summary>
		/// Wired to Leave on the name and default-value fields, and passes on the inner control as
		/// the sender.
		/// </summary>
		private void Control_Leave(object sender, System.EventArgs e)
		{
			if(m_LeaveEvent != null){
				m_LeaveEvent(sender, e);
			}
			
		}
		
		#endregion
		
		#region Enter
		
		/// <summary>
		/// Wired to the controls' Enter event, so it fires when a field gains focus, not on a key
		/// press.
		/// </summary>
		private void Control_Enter(object sender, System.EventArgs e)
		{
			if(m_EnterEvent != null){
				m_EnterEvent(sender, e);
			}
			
		}
		
		#endregion
		
		#region Key Up
		
		/// <summary>
		/// Passes the panel itself as the sender, unlike the other two forwarders, which pass the
		/// inner control.
		/// </summary>
		private void Control_KeyUp(object sender, KeyEventArgs e)
		{
			if(m_KeyUpEvent != null){
				m_KeyUpEvent(this, e);
			}
				
		}
		#endregion
		#endregion
   		
   		private void eleVarScope_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(varCurrent is null || m_Loading){
				return;
			}
			
			// Parses the scope combo text into VariableScope, in the same way the type handler
			// parses its text.
			varCurrent.Scope = (telvevik.pikabot.botengine.variables.Variable.VariableScope)telvevik.Core.StringToEnum(eleVarScope.Text, typeof(telvevik.pikabot.botengine.variables.Variable.VariableScope));
			
			OnChanged();
			
		}
		
		private void elePushButton_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(varCurrent is null || m_Loading){
				return;
			}
			
         	// Convert.ToBoolean accepts "True" or "False" in any letter case; any other text
         	// throws FormatException.
         	varCurrent.PushButton = System.Convert.ToBoolean(elePushButton.Text);
         
         	OnChanged();
		}//elePushButton_SelectedIndexChanged

		/// <summary>
		/// Disposes the component container only on an explicit Dispose, then lets the base class
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null){
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		#endregion
		
		/// <summary>
		/// Builds a five-row grid, each row 20 percent of the height, with a label column of about
		/// 14 percent and an input column of about 86 percent. It also wires each input's events to
		/// the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			this._label1 = new System.Windows.Forms.Label();
			this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
			this._labelPushButton = new System.Windows.Forms.Label();
			this.elePushButton = new Nevron.UI.WinForm.Controls.NComboBox();
			this._labelVarType = new System.Windows.Forms.Label();
			this._eleDefaultValue = new Nevron.UI.WinForm.Controls.NComboBox();
			this._label2 = new System.Windows.Forms.Label();
			this._labelScope = new System.Windows.Forms.Label();
			this._eleName = new Nevron.UI.WinForm.Controls.NTextBox();
			this.eleVarType = new Nevron.UI.WinForm.Controls.NComboBox();
			this.eleVarScope = new Nevron.UI.WinForm.Controls.NComboBox();
			this.tableLayout.SuspendLayout();
			this.SuspendLayout();
			
			this._label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this._label1.Location = new System.Drawing.Point(2, 2);
			this._label1.Margin = new System.Windows.Forms.Padding(2);
			this._label1.Name = "Label1";
			this._label1.Size = new System.Drawing.Size(81, 21);
			this._label1.TabIndex = 12;
			this._label1.Text = "Input Name";
			this._label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			
			this.tableLayout.AutoSize = true;
			this.tableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayout.ColumnCount = 2;
			this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.40678F));
			this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.59322F));
			this.tableLayout.Controls.Add(this._labelPushButton, 0, 4);
			this.tableLayout.Controls.Add(this.elePushButton, 0, 4);
			this.tableLayout.Controls.Add(this._labelVarType, 0, 1);
			this.tableLayout.Controls.Add(this._eleDefaultValue, 1, 2);
			this.tableLayout.Controls.Add(this._label2, 0, 2);
			this.tableLayout.Controls.Add(this._labelScope, 0, 3);
			this.tableLayout.Controls.Add(this._label1, 0, 0);
			this.tableLayout.Controls.Add(this._eleName, 1, 0);
			this.tableLayout.Controls.Add(this.eleVarType, 1, 1);
			this.tableLayout.Controls.Add(this.eleVarScope, 1, 3);
			this.tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayout.Location = new System.Drawing.Point(0, 0);
			this.tableLayout.Name = "TableLayoutPanel1";
			this.tableLayout.RowCount = 5;
			this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayout.Size = new System.Drawing.Size(590, 125);
			this.tableLayout.TabIndex = 14;
			
			this._labelPushButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this._labelPushButton.Location = new System.Drawing.Point(2, 102);
			this._labelPushButton.Margin = new System.Windows.Forms.Padding(2);
			this._labelPushButton.Name = "_labelPushButton";
			this._labelPushButton.Size = new System.Drawing.Size(81, 21);
			this._labelPushButton.TabIndex = 22;
			this._labelPushButton.Text = "Button";
			this._labelPushButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			
			this.elePushButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.elePushButton.InteractiveBorder = true;
			this.elePushButton.Items.AddRange(new object[] {new Nevron.UI.WinForm.Controls.NListBoxItem("False", - 1, false, 0, new System.Drawing.Size(0,0)), new Nevron.UI.WinForm.Controls.NListBoxItem("True", - 1, false, 0, new System.Drawing.Size(0,0))});
			this.elePushButton.ListProperties.ColumnOnLeft = false;
			this.elePushButton.Location = new System.Drawing.Point(87, 102);
			this.elePushButton.Margin = new System.Windows.Forms.Padding(2);
			this.elePushButton.Name = "elePushButton";
			this.elePushButton.Size = new System.Drawing.Size(501, 21);
			this.elePushButton.TabIndex = 23;
			this.elePushButton.SelectedIndexChanged += new System.EventHandler(this.elePushButton_SelectedIndexChanged);
			
			this._labelVarType.Dock = System.Windows.Forms.DockStyle.Fill;
			this._labelVarType.Location = new System.Drawing.Point(2, 77);
			this._labelVarType.Margin = new System.Windows.Forms.Padding(2);
			this._labelVarType.Name = "_labelVarType";
			this._labelVarType.Size = new System.Drawing.Size(81, 21);
			this._labelVarType.TabIndex = 20;
			this._labelVarType.Text = "Input Type";
			this._labelVarType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			
			this._eleDefaultValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this._eleDefaultValue.InteractiveBorder = true;
			this._eleDefaultValue.ListProperties.ColumnOnLeft = false;
			this._eleDefaultValue.Location = new System.Drawing.Point(87, 52);
			this._eleDefaultValue.Margin = new System.Windows.Forms.Padding(2);
			this._eleDefaultValue.Name = "_eleDefaultValue";
			this._eleDefaultValue.Size = new System.Drawing.Size(501, 21);
			this._eleDefaultValue.TabIndex = 19;
			this._eleDefaultValue.Validated += new System.EventHandler(this._eleDefaultValue_Validated);
			this._eleDefaultValue.Leave += new System.EventHandler(this.Control_Leave);
			this._eleDefaultValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this._eleDefaultValue.Enter += new System.EventHandler(this.Control_Enter);
			
			this._label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this._label2.Location = new System.Drawing.Point(2, 52);
			this._label2.Margin = new System.Windows.Forms.Padding(2);
			this._label2.Name = "_label2";
			this._label2.Size = new System.Drawing.Size(81, 21);
			this._label2.TabIndex = 16;
			this._label2.Text = "Default Value";
			this._label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			
			this._labelScope.Dock = System.Windows.Forms.DockStyle.Fill;
			this._labelScope.Location = new System.Drawing.Point(2, 27);
			this._labelScope.Margin = new System.Windows.Forms.Padding(2);
			this._labelScope.Name = "Label3";
			this._labelScope.Size = new System.Drawing.Size(81, 21);
			this._labelScope.TabIndex = 14;
			this._labelScope.Text = "Scope";
			this._labelScope.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

			this._eleName.Dock = System.Windows.Forms.DockStyle.Fill;
			this._eleName.Location = new System.Drawing.Point(87, 2);
			this._eleName.Margin = new System.Windows.Forms.Padding(2);
			this._eleName.Name = "_eleName";
			this._eleName.Size = new System.Drawing.Size(501, 21);
			this._eleName.TabIndex = 13;
			this._eleName.TextChanged += new System.EventHandler(this._eleName_TextChanged);
			this._eleName.Leave += new System.EventHandler(this.Control_Leave);
			this._eleName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Control_KeyUp);
			this._eleName.Enter += new System.EventHandler(this.Control_Enter);

			this.eleVarType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eleVarType.InteractiveBorder = true;
			this.eleVarType.Items.AddRange(new object[] {new Nevron.UI.WinForm.Controls.NListBoxItem("Text", - 1, false, 0, new System.Drawing.Size(0,0)), new Nevron.UI.WinForm.Controls.NListBoxItem("Number", - 1, false, 0, new System.Drawing.Size(0,0)), new Nevron.UI.WinForm.Controls.NListBoxItem("Boolean", - 1, false, 0, new System.Drawing.Size(0,0))});
			this.eleVarType.ListProperties.ColumnOnLeft = false;
			this.eleVarType.Location = new System.Drawing.Point(87, 27);
			this.eleVarType.Margin = new System.Windows.Forms.Padding(2);
			this.eleVarType.Name = "eleVarType";
			this.eleVarType.Size = new System.Drawing.Size(501, 21);
			this.eleVarType.TabIndex = 18;
			this.eleVarType.SelectedIndexChanged += new System.EventHandler(this.eleVarType_SelectedIndexChanged);
			
			this.eleVarScope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eleVarScope.InteractiveBorder = true;
			this.eleVarScope.Items.AddRange(new object[] {new Nevron.UI.WinForm.Controls.NListBoxItem("Boundary", - 1, false, 0, new System.Drawing.Size(0,0)), new Nevron.UI.WinForm.Controls.NListBoxItem("Global", - 1, false, 0, new System.Drawing.Size(0,0)), new Nevron.UI.WinForm.Controls.NListBoxItem("Local", - 1, false, 0, new System.Drawing.Size(0,0))});
			this.eleVarScope.ListProperties.ColumnOnLeft = false;
			this.eleVarScope.Location = new System.Drawing.Point(87, 77);
			this.eleVarScope.Margin = new System.Windows.Forms.Padding(2);
			this.eleVarScope.Name = "eleVarScope";
			this.eleVarScope.Size = new System.Drawing.Size(501, 21);
			this.eleVarScope.TabIndex = 21;
			this.eleVarScope.SelectedIndexChanged += new System.EventHandler(this.eleVarScope_SelectedIndexChanged);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayout);
			this.MinimumSize = new System.Drawing.Size(590, 103);
			this.Name = "PropertyVariable";
			this.Size = new System.Drawing.Size(590, 125);
			this.tableLayout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
	}
