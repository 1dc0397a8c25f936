using System;
using telvevik.pikabot;
using telvevik.pikabot.botengine;

partial class BotMembershipEditor
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel targetPath;
    private System.Windows.Forms.Label lblTargetName;
    private System.Windows.Forms.Label lblIncludedBots;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    private System.Windows.Forms.ToolTip toolTip1;
    internal Nevron.UI.WinForm.Controls.NTextBox nameTextBox;
    internal System.Windows.Forms.ListBox includedList;
    internal System.Windows.Forms.ListBox otherList;
    internal Nevron.UI.WinForm.Controls.NButton excludeButton;
    internal Nevron.UI.WinForm.Controls.NButton excludeAllButton;
    internal Nevron.UI.WinForm.Controls.NButton includeButton;
    internal Nevron.UI.WinForm.Controls.NButton includeAllButton;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BotMembershipEditor));
        this.targetPath = new System.Windows.Forms.TableLayoutPanel();
        this.lblTargetName = new System.Windows.Forms.Label();
        this.nameTextBox = new Nevron.UI.WinForm.Controls.NTextBox();
        this.panel2 = new System.Windows.Forms.Panel();
        this.includedList = new System.Windows.Forms.ListBox();
        this.panel5 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
        this.excludeButton = new Nevron.UI.WinForm.Controls.NButton();
        this.excludeAllButton = new Nevron.UI.WinForm.Controls.NButton();
        this.lblIncludedBots = new System.Windows.Forms.Label();
        this.panel3 = new System.Windows.Forms.Panel();
        this.otherList = new System.Windows.Forms.ListBox();
        this.panel4 = new System.Windows.Forms.Panel();
        this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
        this.includeButton = new Nevron.UI.WinForm.Controls.NButton();
        this.includeAllButton = new Nevron.UI.WinForm.Controls.NButton();
        this.label2 = new System.Windows.Forms.Label();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.targetPath.SuspendLayout();
        this.panel2.SuspendLayout();
        this.panel5.SuspendLayout();
        this.tableLayoutPanel6.SuspendLayout();
        this.panel3.SuspendLayout();
        this.panel4.SuspendLayout();
        this.tableLayoutPanel7.SuspendLayout();
        this.SuspendLayout();
        // 
        // targetPath
        // 
        this.targetPath.ColumnCount = 3;
        this.targetPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
        this.targetPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.targetPath.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
        this.targetPath.Controls.Add(this.lblTargetName, 0, 0);
        this.targetPath.Controls.Add(this.nameTextBox, 1, 0);
        this.targetPath.Controls.Add(this.panel2, 1, 1);
        this.targetPath.Controls.Add(this.panel3, 2, 1);
        this.targetPath.Dock = System.Windows.Forms.DockStyle.Fill;
        this.targetPath.Location = new System.Drawing.Point(0, 0);
        this.targetPath.Name = "targetPath";
        this.targetPath.RowCount = 2;
        this.targetPath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.targetPath.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.targetPath.Size = new System.Drawing.Size(590, 163);
        this.targetPath.TabIndex = 16;
        // 
        // lblTargetName
        // 
        this.lblTargetName.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblTargetName.Location = new System.Drawing.Point(5, 5);
        this.lblTargetName.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
        this.lblTargetName.Name = "lblTargetName";
        this.lblTargetName.Size = new System.Drawing.Size(54, 15);
        this.lblTargetName.TabIndex = 12;
        this.lblTargetName.Text = "Name :";
        this.lblTargetName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // nameTextBox
        // 
        this.targetPath.SetColumnSpan(this.nameTextBox, 2);
        this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.nameTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
        this.nameTextBox.Location = new System.Drawing.Point(62, 3);
        this.nameTextBox.Name = "destination";
        this.nameTextBox.Size = new System.Drawing.Size(525, 20);
        this.nameTextBox.TabIndex = 13;
        this.nameTextBox.TextChanged += new System.EventHandler(this.txtDestination_TextChanged);
        this.nameTextBox.Leave += new System.EventHandler(this.Txt_Leave);
        this.nameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyUp);
        this.nameTextBox.Enter += new System.EventHandler(this.Txt_Enter);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.includedList);
        this.panel2.Controls.Add(this.panel5);
        this.panel2.Controls.Add(this.lblIncludedBots);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(62, 28);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(259, 132);
        this.panel2.TabIndex = 19;
        // 
        // includedList
        // 
        this.includedList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.includedList.FormattingEnabled = true;
        this.includedList.Location = new System.Drawing.Point(0, 19);
        this.includedList.Name = "botList";
        this.includedList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        this.includedList.Size = new System.Drawing.Size(259, 82);
        this.includedList.TabIndex = 18;
        this.includedList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.botList_MouseUp);
        this.includedList.SelectedIndexChanged += new System.EventHandler(this.botList_SelectedIndexChanged);
        // 
        // panel5
        // 
        this.panel5.Controls.Add(this.tableLayoutPanel6);
        this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel5.Location = new System.Drawing.Point(0, 101);
        this.panel5.Name = "panel5";
        this.panel5.Size = new System.Drawing.Size(259, 31);
        this.panel5.TabIndex = 21;
        // 
        // tableLayoutPanel6
        // 
        this.tableLayoutPanel6.ColumnCount = 2;
        this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel6.Controls.Add(this.excludeButton, 1, 0);
        this.tableLayoutPanel6.Controls.Add(this.excludeAllButton, 0, 0);
        this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel6.Name = "tableLayoutPanel6";
        this.tableLayoutPanel6.RowCount = 1;
        this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel6.Size = new System.Drawing.Size(259, 31);
        this.tableLayoutPanel6.TabIndex = 21;
        // 
        // excludeButton
        // 
        this.excludeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addSelectedBots.BackgroundImage")));
        this.excludeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.excludeButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.excludeButton.Enabled = false;
        this.excludeButton.Location = new System.Drawing.Point(132, 3);
        this.excludeButton.Name = "addSelectedBots";
        this.excludeButton.Size = new System.Drawing.Size(124, 25);
        this.excludeButton.TabIndex = 19;
        this.excludeButton.Text = "Exclude";
        this.toolTip1.SetToolTip(this.excludeButton, "Exclude Selected Bots");
        this.excludeButton.UseVisualStyleBackColor = true;
        this.excludeButton.Click += new System.EventHandler(this.excludeButton_Click);
        // 
        // excludeAllButton
        // 
        this.excludeAllButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("removedSelectedBots.BackgroundImage")));
        this.excludeAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.excludeAllButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.excludeAllButton.Enabled = false;
        this.excludeAllButton.Location = new System.Drawing.Point(3, 3);
        this.excludeAllButton.Name = "removedSelectedBots";
        this.excludeAllButton.Size = new System.Drawing.Size(123, 25);
        this.excludeAllButton.TabIndex = 20;
        this.excludeAllButton.Text = "Exclude All";
        this.toolTip1.SetToolTip(this.excludeAllButton, "Exclude All Bots");
        this.excludeAllButton.UseVisualStyleBackColor = true;
        this.excludeAllButton.Click += new System.EventHandler(this.excludeAllButton_Click);
        // 
        // lblIncludedBots
        // 
        this.lblIncludedBots.Dock = System.Windows.Forms.DockStyle.Top;
        this.lblIncludedBots.Location = new System.Drawing.Point(0, 0);
        this.lblIncludedBots.Margin = new System.Windows.Forms.Padding(5);
        this.lblIncludedBots.Name = "lblIncludedBots";
        this.lblIncludedBots.Size = new System.Drawing.Size(259, 19);
        this.lblIncludedBots.TabIndex = 17;
        this.lblIncludedBots.Text = "Included Bots:";
        this.lblIncludedBots.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.otherList);
        this.panel3.Controls.Add(this.panel4);
        this.panel3.Controls.Add(this.label2);
        this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel3.Location = new System.Drawing.Point(327, 28);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(260, 132);
        this.panel3.TabIndex = 20;
        // 
        // otherList
        // 
        this.otherList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.otherList.FormattingEnabled = true;
        this.otherList.Location = new System.Drawing.Point(0, 19);
        this.otherList.Name = "otherBots";
        this.otherList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
        this.otherList.Size = new System.Drawing.Size(260, 82);
        this.otherList.TabIndex = 18;
        this.otherList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.botList_MouseUp);
        this.otherList.SelectedIndexChanged += new System.EventHandler(this.otherBots_SelectedIndexChanged);
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.tableLayoutPanel7);
        this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel4.Location = new System.Drawing.Point(0, 101);
        this.panel4.Name = "panel4";
        this.panel4.Size = new System.Drawing.Size(260, 31);
        this.panel4.TabIndex = 22;
        // 
        // tableLayoutPanel7
        // 
        this.tableLayoutPanel7.ColumnCount = 2;
        this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel7.Controls.Add(this.includeButton, 0, 0);
        this.tableLayoutPanel7.Controls.Add(this.includeAllButton, 1, 0);
        this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel7.Name = "tableLayoutPanel7";
        this.tableLayoutPanel7.RowCount = 1;
        this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel7.Size = new System.Drawing.Size(260, 31);
        this.tableLayoutPanel7.TabIndex = 21;
        // 
        // includeButton
        // 
        this.includeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("removeAllBots.BackgroundImage")));
        this.includeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.includeButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.includeButton.Enabled = false;
        this.includeButton.Location = new System.Drawing.Point(3, 3);
        this.includeButton.Name = "removeAllBots";
        this.includeButton.Size = new System.Drawing.Size(124, 25);
        this.includeButton.TabIndex = 19;
        this.includeButton.Text = "Include";
        this.toolTip1.SetToolTip(this.includeButton, "Include Selected Bots");
        this.includeButton.UseVisualStyleBackColor = true;
        this.includeButton.Click += new System.EventHandler(this.includeButton_Click);
        // 
        // includeAllButton
        // 
        this.includeAllButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addAllBots.BackgroundImage")));
        this.includeAllButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.includeAllButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.includeAllButton.Enabled = false;
        this.includeAllButton.Location = new System.Drawing.Point(133, 3);
        this.includeAllButton.Name = "addAllBots";
        this.includeAllButton.Size = new System.Drawing.Size(124, 25);
        this.includeAllButton.TabIndex = 20;
        this.includeAllButton.Text = "Include All";
        this.toolTip1.SetToolTip(this.includeAllButton, "Include All Bots");
        this.includeAllButton.UseVisualStyleBackColor = true;
        this.includeAllButton.Click += new System.EventHandler(this.includeAllButton_Click);
        // 
        // label2
        // 
        this.label2.Dock = System.Windows.Forms.DockStyle.Top;
        this.label2.Location = new System.Drawing.Point(0, 0);
        this.label2.Margin = new System.Windows.Forms.Padding(5);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(260, 19);
        this.label2.TabIndex = 17;
        this.label2.Text = "Other Bots:";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // BotMembershipEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.targetPath);
        this.Name = "TargetPathControl";
        this.Size = new System.Drawing.Size(590, 163);
        this.targetPath.ResumeLayout(false);
        this.targetPath.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel5.ResumeLayout(false);
        this.tableLayoutPanel6.ResumeLayout(false);
        this.panel3.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        this.tableLayoutPanel7.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
}
