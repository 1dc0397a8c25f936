partial class RichTextEditor
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichTextEditor));
        this.toolBar = new System.Windows.Forms.ToolStrip();
        this.boldButton = new System.Windows.Forms.ToolStripButton();
        this.italicButton = new System.Windows.Forms.ToolStripButton();
        this.undelrineButton = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.btnFontColor = new System.Windows.Forms.ToolStripButton();
        this.fontComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.fontSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
        this.btnDefaultFont = new System.Windows.Forms.ToolStripButton();
        this.editorContainer = new System.Windows.Forms.SplitContainer();
        this.editorText = new telvevik.pikabot.controls.RichTextBox();
        this.btnSave = new Nevron.UI.WinForm.Controls.NButton();
        this.colorMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.ColorItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem2 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem3 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem4 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem5 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem6 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem7 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem8 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem9 = new System.Windows.Forms.ToolStripMenuItem();
        this.ColorItem10 = new System.Windows.Forms.ToolStripMenuItem();
        this.MoreColorsItem = new System.Windows.Forms.ToolStripMenuItem();
        this.HiddenColorItem = new System.Windows.Forms.ToolStripMenuItem();
        this.colorDialog = new System.Windows.Forms.ColorDialog();
        this.toolBar.SuspendLayout();
        this.editorContainer.Panel1.SuspendLayout();
        this.editorContainer.Panel2.SuspendLayout();
        this.editorContainer.SuspendLayout();
        this.colorMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // toolBar
        // 
        this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.boldButton,
        this.italicButton,
        this.undelrineButton,
        this.toolStripSeparator1,
        this.btnFontColor,
        this.fontComboBox,
        this.fontSizeComboBox,
        this.btnDefaultFont});
        this.toolBar.Location = new System.Drawing.Point(0, 0);
        this.toolBar.Name = "toolBar";
        this.toolBar.Size = new System.Drawing.Size(442, 25);
        this.toolBar.TabIndex = 1;
        this.toolBar.Text = "toolStrip1";
        // 
        // boldButton
        // 
        this.boldButton.CheckOnClick = true;
        this.boldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.boldButton.Image = ImageResources.Bold;
        this.boldButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.boldButton.Name = "boldButton";
        this.boldButton.Size = new System.Drawing.Size(23, 22);
        this.boldButton.Text = "B";
        this.boldButton.Click += new System.EventHandler(this.boldButton_Click);
        // 
        // italicButton
        // 
        this.italicButton.CheckOnClick = true;
        this.italicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.italicButton.Image = ImageResources.Italic;
        this.italicButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.italicButton.Name = "italicButton";
        this.italicButton.Size = new System.Drawing.Size(23, 22);
        this.italicButton.Text = "I";
        this.italicButton.Click += new System.EventHandler(this.italicButton_Click);
        // 
        // undelrineButton
        // 
        this.undelrineButton.CheckOnClick = true;
        this.undelrineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.undelrineButton.Image = ImageResources.Underline;
        this.undelrineButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.undelrineButton.Name = "undelrineButton";
        this.undelrineButton.Size = new System.Drawing.Size(23, 22);
        this.undelrineButton.Text = "U";
        this.undelrineButton.Click += new System.EventHandler(this.undelrineButton_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // btnFontColor
        // 
        this.btnFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnFontColor.Image = ImageResources.FontColor;
        this.btnFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnFontColor.Name = "btnFontColor";
        this.btnFontColor.Size = new System.Drawing.Size(23, 22);
        this.btnFontColor.Text = "C";
        this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
        // 
        // fontComboBox
        // 
        this.fontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fontComboBox.DropDownWidth = 160;
        this.fontComboBox.Name = "fontComboBox";
        this.fontComboBox.Size = new System.Drawing.Size(160, 25);
        this.fontComboBox.SelectedIndexChanged += new System.EventHandler(this.editorFontFamily_SelectedIndexChanged);
        // 
        // fontSizeComboBox
        // 
        this.fontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.fontSizeComboBox.Name = "fontSizeComboBox";
        this.fontSizeComboBox.Size = new System.Drawing.Size(80, 25);
        this.fontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.editorFontFamily_SelectedIndexChanged);
        // 
        // btnDefaultFont
        // 
        this.btnDefaultFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.btnDefaultFont.Image = ImageResources.DefaultFont;
        this.btnDefaultFont.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnDefaultFont.Name = "btnDefaultFont";
        this.btnDefaultFont.Size = new System.Drawing.Size(23, 22);
        this.btnDefaultFont.Text = "Set to user\'s default";
        this.btnDefaultFont.Click += new System.EventHandler(this.btnDefaultFont_Click);
        // 
        // editorContainer
        // 
        this.editorContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.editorContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.editorContainer.IsSplitterFixed = true;
        this.editorContainer.Location = new System.Drawing.Point(0, 25);
        this.editorContainer.Name = "editorContainer";
        // 
        // editorContainer.Panel1
        // 
        this.editorContainer.Panel1.BackColor = System.Drawing.Color.White;
        this.editorContainer.Panel1.Controls.Add(this.editorText);
        // 
        // editorContainer.Panel2
        // 
        this.editorContainer.Panel2.Controls.Add(this.btnSave);
        this.editorContainer.Size = new System.Drawing.Size(442, 71);
        this.editorContainer.SplitterDistance = 354;
        this.editorContainer.TabIndex = 0;
        // 
        // editorText
        // 
        this.editorText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.editorText.Dock = System.Windows.Forms.DockStyle.Fill;
        this.editorText.Location = new System.Drawing.Point(0, 0);
        this.editorText.Name = "editorText";
        this.editorText.Size = new System.Drawing.Size(354, 71);
        this.editorText.TabIndex = 0;
        this.editorText.Text = "";
        this.editorText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editorText_KeyDown);
        this.editorText.SelectionChanged += new System.EventHandler(this.editorText_SelectionChanged);
        this.editorText.TextChanged += new System.EventHandler(this.editorText_TextChanged);
        this.editorText.Enter += new System.EventHandler(this.editorText_Enter);
        this.editorText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.editorText_KeyUp);
        this.editorText.Leave += new System.EventHandler(this.editorText_Leave);
        // 
        // btnSave
        // 
        this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
        this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btnSave.Enabled = false;
        this.btnSave.Location = new System.Drawing.Point(0, 0);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(84, 71);
        this.btnSave.TabIndex = 2;
        this.btnSave.Text = "Send";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // colorMenu
        // 
        this.colorMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ColorItem1,
        this.ColorItem2,
        this.ColorItem3,
        this.ColorItem4,
        this.ColorItem5,
        this.ColorItem6,
        this.ColorItem7,
        this.ColorItem8,
        this.ColorItem9,
        this.ColorItem10,
        this.MoreColorsItem,
        this.HiddenColorItem});
        this.colorMenu.Name = "fontColorStrip";
        this.colorMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.colorMenu.Size = new System.Drawing.Size(163, 268);
        // 
        // ColorItem1
        // 
        this.ColorItem1.Image = ImageResources.Black;
        this.ColorItem1.Name = "fontColorBlack";
        this.ColorItem1.RightToLeftAutoMirrorImage = true;
        this.ColorItem1.ShowShortcutKeys = false;
        this.ColorItem1.Size = new System.Drawing.Size(162, 22);
        this.ColorItem1.Text = "Black";
        this.ColorItem1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
        this.ColorItem1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.ColorItem1.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem2
        // 
        this.ColorItem2.Image = ImageResources.Green;
        this.ColorItem2.Name = "fontColorGreen";
        this.ColorItem2.Size = new System.Drawing.Size(162, 22);
        this.ColorItem2.Text = "Green";
        this.ColorItem2.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem3
        // 
        this.ColorItem3.Image = ImageResources.Blue;
        this.ColorItem3.Name = "fontColorBlue";
        this.ColorItem3.Size = new System.Drawing.Size(162, 22);
        this.ColorItem3.Text = "Blue";
        this.ColorItem3.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem4
        // 
        this.ColorItem4.Image = ImageResources.Maroon;
        this.ColorItem4.Name = "fontColorMaroon";
        this.ColorItem4.Size = new System.Drawing.Size(162, 22);
        this.ColorItem4.Text = "Maroon";
        this.ColorItem4.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem5
        // 
        this.ColorItem5.Image = ImageResources.Purple;
        this.ColorItem5.Name = "fontColorPurple";
        this.ColorItem5.Size = new System.Drawing.Size(162, 22);
        this.ColorItem5.Text = "Purple";
        this.ColorItem5.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem6
        // 
        this.ColorItem6.Image = ImageResources.Red;
        this.ColorItem6.Name = "fontColorRed";
        this.ColorItem6.Size = new System.Drawing.Size(162, 22);
        this.ColorItem6.Text = "Red";
        this.ColorItem6.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem7
        // 
        this.ColorItem7.Image = ImageResources.Olive;
        this.ColorItem7.Name = "fontColorOlive";
        this.ColorItem7.Size = new System.Drawing.Size(162, 22);
        this.ColorItem7.Text = "Olive";
        this.ColorItem7.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem8
        // 
        this.ColorItem8.Image = ImageResources.Navy;
        this.ColorItem8.Name = "fontColorNavy";
        this.ColorItem8.Size = new System.Drawing.Size(162, 22);
        this.ColorItem8.Text = "Navy";
        this.ColorItem8.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem9
        // 
        this.ColorItem9.Image = ImageResources.Teal;
        this.ColorItem9.Name = "fontColorTeal";
        this.ColorItem9.Size = new System.Drawing.Size(162, 22);
        this.ColorItem9.Text = "Teal";
        this.ColorItem9.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // ColorItem10
        // 
        this.ColorItem10.Image = ImageResources.Orange;
        this.ColorItem10.Name = "fontColorOrange";
        this.ColorItem10.Size = new System.Drawing.Size(162, 22);
        this.ColorItem10.Text = "Orange";
        this.ColorItem10.Click += new System.EventHandler(this.fontColor_Click);
        // 
        // MoreColorsItem
        // 
        this.MoreColorsItem.Name = "fontColorCustom";
        this.MoreColorsItem.Size = new System.Drawing.Size(162, 22);
        this.MoreColorsItem.Text = "Custom color...";
        this.MoreColorsItem.Click += new System.EventHandler(this.fontCustomColor_Click);
        // 
        // HiddenColorItem
        // 
        this.HiddenColorItem.Name = "fontColorDarkGreen";
        this.HiddenColorItem.Size = new System.Drawing.Size(162, 22);
        this.HiddenColorItem.Text = "Dark Green";
        this.HiddenColorItem.Visible = false;
        // 
        // RichTextEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.editorContainer);
        this.Controls.Add(this.toolBar);
        this.Name = "TextEditor";
        this.Size = new System.Drawing.Size(442, 96);
        this.toolBar.ResumeLayout(false);
        this.toolBar.PerformLayout();
        this.editorContainer.Panel1.ResumeLayout(false);
        this.editorContainer.Panel2.ResumeLayout(false);
        this.editorContainer.ResumeLayout(false);
        this.colorMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolBar;
    private System.Windows.Forms.ToolStripButton boldButton;
    private System.Windows.Forms.ToolStripButton italicButton;
    private System.Windows.Forms.ToolStripButton undelrineButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton btnFontColor;
    private System.Windows.Forms.ToolStripComboBox fontComboBox;
    private System.Windows.Forms.ToolStripComboBox fontSizeComboBox;
    private System.Windows.Forms.ToolStripButton btnDefaultFont;
    private System.Windows.Forms.SplitContainer editorContainer;
    private telvevik.pikabot.controls.RichTextBox editorText;
    internal System.Windows.Forms.ContextMenuStrip colorMenu;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem1;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem2;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem3;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem4;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem5;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem6;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem7;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem8;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem9;
    internal System.Windows.Forms.ToolStripMenuItem ColorItem10;
    internal System.Windows.Forms.ToolStripMenuItem MoreColorsItem;
    internal System.Windows.Forms.ToolStripMenuItem HiddenColorItem;
    internal System.Windows.Forms.ColorDialog colorDialog;
    private Nevron.UI.WinForm.Controls.NButton btnSave;
}
