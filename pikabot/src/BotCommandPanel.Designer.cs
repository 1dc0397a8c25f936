using System;
using System.Windows.Forms;
using System.Drawing;


using System.Collections.Generic;

using Nevron.UI;
using Nevron.UI.WinForm.Controls;


#region Generic Designer
public sealed partial class BotCommandPanel
{
    #region Generic Designer Code

    /// <summary>
    /// Required by the WinForms Designer
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Releases resources used by the Control.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing && components != null )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BotCommandPanel));
        this.nButton1 = new Nevron.UI.WinForm.Controls.NButton();
        this.ConsoleMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirst = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstFirst = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstFirstItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstFirstItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstFirstSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuFirstFirstItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstFirstItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstFirstItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecond = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuFirstSecondItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstSecondItemG = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstThird = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstThirdItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstThirdItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstThirdItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuFirstThirdItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecond = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuSecondItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuSecondItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemG = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemH = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemI = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuSecondItemJ = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThird = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdFirst = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecond = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecondItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecondItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecondSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdSecondItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecondItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecondSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdSecondItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdSecondItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThird = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdThirdItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdThirdItemG = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemH = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemI = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdSeparatorC = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdThirdItemJ = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemK = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemL = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdSeparatorD = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdThirdItemM = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemN = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdSeparatorE = new System.Windows.Forms.ToolStripSeparator();
        this.ConsoleMenuThirdThirdItemO = new System.Windows.Forms.ToolStripMenuItem();
        this.ConsoleMenuThirdThirdItemP = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirst = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemG = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSeparatorC = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstItemH = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemI = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSeparatorD = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstItemJ = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemK = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstItemL = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSeparatorE = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstFirst = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstFirstItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstFirstItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstFirstItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecond = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstSecondItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemG = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFirstSecondItemH = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemI = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFirstSecondItemJ = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecond = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecondItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecondItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecondSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuSecondItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecondItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecondSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuSecondItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSecondSeparatorC = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuSecondItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuThird = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuThirdItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuThirdItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourth = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFourthItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemF = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemG = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFourthItemH = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFifth = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFifthItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFifthSeparatorA = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFifthItemB = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFifthItemC = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFifthSeparatorB = new System.Windows.Forms.ToolStripSeparator();
        this.ScriptMenuFifthItemD = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuFifthItemE = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSixth = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSixthItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSeventh = new System.Windows.Forms.ToolStripMenuItem();
        this.ScriptMenuSeventhItemA = new System.Windows.Forms.ToolStripMenuItem();
        this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.nContextMenu1 = new Nevron.UI.WinForm.Controls.NContextMenu();
        this.systemVariablesCommand = new Nevron.UI.WinForm.Controls.NCommand();
        this.functionsCommand = new Nevron.UI.WinForm.Controls.NCommand();
        this.ContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // nButton1
        // 
        this.nButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("nButton1.BackgroundImage")));
        this.nButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.nButton1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.nButton1.Location = new System.Drawing.Point(0, 0);
        this.nButton1.Margin = new System.Windows.Forms.Padding(0);
        this.nButton1.Name = "nButton1";
        this.nButton1.Size = new System.Drawing.Size(150, 38);
        this.nButton1.TabIndex = 5;
        this.nButton1.Text = "Last Command";
        this.nButton1.UseVisualStyleBackColor = true;
        this.nButton1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NButton1_MouseMove);
        this.nButton1.Click += new System.EventHandler(this.NButton1_Click);
        // 
        // ConsoleMenu
        // 
        this.ConsoleMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuFirst,
        this.ConsoleMenuSecond,
        this.ConsoleMenuThird});
        this.ConsoleMenu.Name = ResourceStringLoader.GetString(-1425434096);
        this.ConsoleMenu.Size = new System.Drawing.Size(131, 22);
        this.ConsoleMenu.Text = ResourceStringLoader.GetString(-1425471072);
        // 
        // ConsoleMenuFirst
        // 
        this.ConsoleMenuFirst.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuFirstFirst,
        this.ConsoleMenuFirstSecond,
        this.ConsoleMenuFirstThird});
        this.ConsoleMenuFirst.Name = ResourceStringLoader.GetString(-1425433629);
        this.ConsoleMenuFirst.Size = new System.Drawing.Size(140, 22);
        this.ConsoleMenuFirst.Text = ResourceStringLoader.GetString(-1425433662);
        // 
        // ConsoleMenuFirstFirst
        // 
        this.ConsoleMenuFirstFirst.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuFirstFirstItemA,
        this.ConsoleMenuFirstFirstItemB,
        this.ConsoleMenuFirstFirstSeparator,
        this.ConsoleMenuFirstFirstItemC,
        this.ConsoleMenuFirstFirstItemD,
        this.ConsoleMenuFirstFirstItemE});
        this.ConsoleMenuFirstFirst.Name = ResourceStringLoader.GetString(-1425433648);
        this.ConsoleMenuFirstFirst.Size = new System.Drawing.Size(137, 22);
        this.ConsoleMenuFirstFirst.Text = ResourceStringLoader.GetString(-1425433686);
        this.ConsoleMenuFirstFirst.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstFirstItemA
        // 
        this.ConsoleMenuFirstFirstItemA.Name = ResourceStringLoader.GetString(-1425433677);
        this.ConsoleMenuFirstFirstItemA.Size = new System.Drawing.Size(175, 22);
        this.ConsoleMenuFirstFirstItemA.Tag = "";
        this.ConsoleMenuFirstFirstItemA.Text = ResourceStringLoader.GetString(-1425433725);
        this.ConsoleMenuFirstFirstItemA.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstFirstItemB
        // 
        this.ConsoleMenuFirstFirstItemB.Name = ResourceStringLoader.GetString(-1425433708);
        this.ConsoleMenuFirstFirstItemB.Size = new System.Drawing.Size(175, 22);
        this.ConsoleMenuFirstFirstItemB.Tag = "";
        this.ConsoleMenuFirstFirstItemB.Text = ResourceStringLoader.GetString(-1425433751);
        this.ConsoleMenuFirstFirstItemB.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstFirstSeparator
        // 
        this.ConsoleMenuFirstFirstSeparator.Name = ResourceStringLoader.GetString(-1425433735);
        this.ConsoleMenuFirstFirstSeparator.Size = new System.Drawing.Size(172, 6);
        // 
        // ConsoleMenuFirstFirstItemC
        // 
        this.ConsoleMenuFirstFirstItemC.Name = ResourceStringLoader.GetString(-1425433772);
        this.ConsoleMenuFirstFirstItemC.Size = new System.Drawing.Size(175, 22);
        this.ConsoleMenuFirstFirstItemC.Text = ResourceStringLoader.GetString(-1425433813);
        this.ConsoleMenuFirstFirstItemC.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstFirstItemD
        // 
        this.ConsoleMenuFirstFirstItemD.Name = ResourceStringLoader.GetString(-1425433856);
        this.ConsoleMenuFirstFirstItemD.Size = new System.Drawing.Size(175, 22);
        this.ConsoleMenuFirstFirstItemD.Text = ResourceStringLoader.GetString(-1425433837);
        this.ConsoleMenuFirstFirstItemD.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstFirstItemE
        // 
        this.ConsoleMenuFirstFirstItemE.Name = ResourceStringLoader.GetString(-1425439515);
        this.ConsoleMenuFirstFirstItemE.Size = new System.Drawing.Size(175, 22);
        this.ConsoleMenuFirstFirstItemE.Text = ResourceStringLoader.GetString(-1425439489);
        this.ConsoleMenuFirstFirstItemE.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecond
        // 
        this.ConsoleMenuFirstSecond.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuFirstSecondItemA,
        this.ConsoleMenuFirstSecondItemB,
        this.ConsoleMenuFirstSecondItemC,
        this.ConsoleMenuFirstSecondSeparator,
        this.ConsoleMenuFirstSecondItemD,
        this.ConsoleMenuFirstSecondItemE,
        this.ConsoleMenuFirstSecondItemF,
        this.ConsoleMenuFirstSecondItemG});
        this.ConsoleMenuFirstSecond.Name = ResourceStringLoader.GetString(-1425439527);
        this.ConsoleMenuFirstSecond.Size = new System.Drawing.Size(137, 22);
        this.ConsoleMenuFirstSecond.Text = ResourceStringLoader.GetString(-1425439560);
        this.ConsoleMenuFirstSecond.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondItemA
        // 
        this.ConsoleMenuFirstSecondItemA.Name = ResourceStringLoader.GetString(-1425439610);
        this.ConsoleMenuFirstSecondItemA.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemA.Tag = "";
        this.ConsoleMenuFirstSecondItemA.Text = ResourceStringLoader.GetString(-1425439646);
        this.ConsoleMenuFirstSecondItemA.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondItemB
        // 
        this.ConsoleMenuFirstSecondItemB.Name = ResourceStringLoader.GetString(-1425439619);
        this.ConsoleMenuFirstSecondItemB.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemB.Tag = "";
        this.ConsoleMenuFirstSecondItemB.Text = ResourceStringLoader.GetString(-1425439655);
        this.ConsoleMenuFirstSecondItemB.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondItemC
        // 
        this.ConsoleMenuFirstSecondItemC.Name = ResourceStringLoader.GetString(-1425439692);
        this.ConsoleMenuFirstSecondItemC.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemC.Tag = "";
        this.ConsoleMenuFirstSecondItemC.Text = ResourceStringLoader.GetString(-1425439735);
        this.ConsoleMenuFirstSecondItemC.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondSeparator
        // 
        this.ConsoleMenuFirstSecondSeparator.Name = ResourceStringLoader.GetString(-1425439716);
        this.ConsoleMenuFirstSecondSeparator.Size = new System.Drawing.Size(198, 6);
        // 
        // ConsoleMenuFirstSecondItemD
        // 
        this.ConsoleMenuFirstSecondItemD.Name = ResourceStringLoader.GetString(-1425439241);
        this.ConsoleMenuFirstSecondItemD.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemD.Text = ResourceStringLoader.GetString(-1425439327);
        this.ConsoleMenuFirstSecondItemD.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondItemE
        // 
        this.ConsoleMenuFirstSecondItemE.Name = ResourceStringLoader.GetString(-1425439300);
        this.ConsoleMenuFirstSecondItemE.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemE.Text = ResourceStringLoader.GetString(-1425439385);
        this.ConsoleMenuFirstSecondItemE.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondItemF
        // 
        this.ConsoleMenuFirstSecondItemF.Name = ResourceStringLoader.GetString(-1425439420);
        this.ConsoleMenuFirstSecondItemF.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemF.Text = ResourceStringLoader.GetString(-1425439442);
        this.ConsoleMenuFirstSecondItemF.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstSecondItemG
        // 
        this.ConsoleMenuFirstSecondItemG.Name = ResourceStringLoader.GetString(-1425439478);
        this.ConsoleMenuFirstSecondItemG.Size = new System.Drawing.Size(201, 22);
        this.ConsoleMenuFirstSecondItemG.Text = ResourceStringLoader.GetString(-1425438989);
        this.ConsoleMenuFirstSecondItemG.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstThird
        // 
        this.ConsoleMenuFirstThird.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuFirstThirdItemA,
        this.ConsoleMenuFirstThirdItemB,
        this.ConsoleMenuFirstThirdItemC,
        this.ConsoleMenuFirstThirdItemD});
        this.ConsoleMenuFirstThird.Name = ResourceStringLoader.GetString(-1425439027);
        this.ConsoleMenuFirstThird.Size = new System.Drawing.Size(137, 22);
        this.ConsoleMenuFirstThird.Text = ResourceStringLoader.GetString(-1425460327);
        this.ConsoleMenuFirstThird.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstThirdItemA
        // 
        this.ConsoleMenuFirstThirdItemA.Name = ResourceStringLoader.GetString(-1425439056);
        this.ConsoleMenuFirstThirdItemA.Size = new System.Drawing.Size(132, 22);
        this.ConsoleMenuFirstThirdItemA.Text = ResourceStringLoader.GetString(-1425439041);
        this.ConsoleMenuFirstThirdItemA.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstThirdItemB
        // 
        this.ConsoleMenuFirstThirdItemB.Name = ResourceStringLoader.GetString(-1425439093);
        this.ConsoleMenuFirstThirdItemB.Size = new System.Drawing.Size(132, 22);
        this.ConsoleMenuFirstThirdItemB.Text = ResourceStringLoader.GetString(-1425439076);
        this.ConsoleMenuFirstThirdItemB.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstThirdItemC
        // 
        this.ConsoleMenuFirstThirdItemC.Name = ResourceStringLoader.GetString(-1425439126);
        this.ConsoleMenuFirstThirdItemC.Size = new System.Drawing.Size(132, 22);
        this.ConsoleMenuFirstThirdItemC.Text = ResourceStringLoader.GetString(-1425439109);
        this.ConsoleMenuFirstThirdItemC.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuFirstThirdItemD
        // 
        this.ConsoleMenuFirstThirdItemD.Name = ResourceStringLoader.GetString(-1425439159);
        this.ConsoleMenuFirstThirdItemD.Size = new System.Drawing.Size(132, 22);
        this.ConsoleMenuFirstThirdItemD.Text = ResourceStringLoader.GetString(-1425439140);
        this.ConsoleMenuFirstThirdItemD.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecond
        // 
        this.ConsoleMenuSecond.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuSecondItemA,
        this.ConsoleMenuSecondItemB,
        this.ConsoleMenuSecondSeparatorA,
        this.ConsoleMenuSecondItemC,
        this.ConsoleMenuSecondItemD,
        this.ConsoleMenuSecondItemE,
        this.ConsoleMenuSecondSeparatorB,
        this.ConsoleMenuSecondItemF,
        this.ConsoleMenuSecondItemG,
        this.ConsoleMenuSecondItemH,
        this.ConsoleMenuSecondItemI,
        this.ConsoleMenuSecondItemJ});
        this.ConsoleMenuSecond.Name = ResourceStringLoader.GetString(-1425439188);
        this.ConsoleMenuSecond.Size = new System.Drawing.Size(140, 22);
        this.ConsoleMenuSecond.Text = ResourceStringLoader.GetString(-1425439220);
        // 
        // ConsoleMenuSecondItemA
        // 
        this.ConsoleMenuSecondItemA.Name = ResourceStringLoader.GetString(-1425439202);
        this.ConsoleMenuSecondItemA.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemA.Tag = "";
        this.ConsoleMenuSecondItemA.Text = ResourceStringLoader.GetString(-1425438740);
        this.ConsoleMenuSecondItemA.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemB
        // 
        this.ConsoleMenuSecondItemB.Name = ResourceStringLoader.GetString(-1425438729);
        this.ConsoleMenuSecondItemB.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemB.Tag = "";
        this.ConsoleMenuSecondItemB.Text = ResourceStringLoader.GetString(-1425438779);
        this.ConsoleMenuSecondItemB.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondSeparatorA
        // 
        this.ConsoleMenuSecondSeparatorA.Name = ResourceStringLoader.GetString(-1425438768);
        this.ConsoleMenuSecondSeparatorA.Size = new System.Drawing.Size(140, 6);
        // 
        // ConsoleMenuSecondItemC
        // 
        this.ConsoleMenuSecondItemC.Name = ResourceStringLoader.GetString(-1425438805);
        this.ConsoleMenuSecondItemC.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemC.Tag = "";
        this.ConsoleMenuSecondItemC.Text = ResourceStringLoader.GetString(-1425438789);
        this.ConsoleMenuSecondItemC.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemD
        // 
        this.ConsoleMenuSecondItemD.Name = ResourceStringLoader.GetString(-1425438840);
        this.ConsoleMenuSecondItemD.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemD.Tag = "";
        this.ConsoleMenuSecondItemD.Text = ResourceStringLoader.GetString(-1425438824);
        this.ConsoleMenuSecondItemD.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemE
        // 
        this.ConsoleMenuSecondItemE.Name = ResourceStringLoader.GetString(-1425438875);
        this.ConsoleMenuSecondItemE.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemE.Tag = "";
        this.ConsoleMenuSecondItemE.Text = ResourceStringLoader.GetString(-1425438861);
        this.ConsoleMenuSecondItemE.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondSeparatorB
        // 
        this.ConsoleMenuSecondSeparatorB.Name = ResourceStringLoader.GetString(-1425438850);
        this.ConsoleMenuSecondSeparatorB.Size = new System.Drawing.Size(140, 6);
        // 
        // ConsoleMenuSecondItemF
        // 
        this.ConsoleMenuSecondItemF.Name = ResourceStringLoader.GetString(-1425438887);
        this.ConsoleMenuSecondItemF.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemF.Tag = "";
        this.ConsoleMenuSecondItemF.Text = ResourceStringLoader.GetString(-1425438938);
        this.ConsoleMenuSecondItemF.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemG
        // 
        this.ConsoleMenuSecondItemG.Name = ResourceStringLoader.GetString(-1425438928);
        this.ConsoleMenuSecondItemG.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemG.Text = ResourceStringLoader.GetString(-1425438975);
        this.ConsoleMenuSecondItemG.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemH
        // 
        this.ConsoleMenuSecondItemH.Name = ResourceStringLoader.GetString(-1425438961);
        this.ConsoleMenuSecondItemH.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemH.Tag = "";
        this.ConsoleMenuSecondItemH.Text = ResourceStringLoader.GetString(-1425438946);
        this.ConsoleMenuSecondItemH.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemI
        // 
        this.ConsoleMenuSecondItemI.Name = ResourceStringLoader.GetString(-1425440534);
        this.ConsoleMenuSecondItemI.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemI.Text = ResourceStringLoader.GetString(-1425440566);
        this.ConsoleMenuSecondItemI.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuSecondItemJ
        // 
        this.ConsoleMenuSecondItemJ.Name = ResourceStringLoader.GetString(-1425440549);
        this.ConsoleMenuSecondItemJ.Size = new System.Drawing.Size(143, 22);
        this.ConsoleMenuSecondItemJ.Tag = "";
        this.ConsoleMenuSecondItemJ.Text = ResourceStringLoader.GetString(-1425440599);
        this.ConsoleMenuSecondItemJ.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThird
        // 
        this.ConsoleMenuThird.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuThirdFirst,
        this.ConsoleMenuThirdSecond,
        this.ConsoleMenuThirdThird});
        this.ConsoleMenuThird.Name = ResourceStringLoader.GetString(-1425440588);
        this.ConsoleMenuThird.Size = new System.Drawing.Size(140, 22);
        this.ConsoleMenuThird.Text = ResourceStringLoader.GetString(-1425457791);
        // 
        // ConsoleMenuThirdFirst
        // 
        this.ConsoleMenuThirdFirst.Name = ResourceStringLoader.GetString(-1425440630);
        this.ConsoleMenuThirdFirst.Size = new System.Drawing.Size(164, 22);
        this.ConsoleMenuThirdFirst.Text = ResourceStringLoader.GetString(-1425440667);
        this.ConsoleMenuThirdFirst.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdSecond
        // 
        this.ConsoleMenuThirdSecond.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuThirdSecondItemA,
        this.ConsoleMenuThirdSecondItemB,
        this.ConsoleMenuThirdSecondSeparatorA,
        this.ConsoleMenuThirdSecondItemC,
        this.ConsoleMenuThirdSecondItemD,
        this.ConsoleMenuThirdSecondSeparatorB,
        this.ConsoleMenuThirdSecondItemE,
        this.ConsoleMenuThirdSecondItemF});
        this.ConsoleMenuThirdSecond.Name = ResourceStringLoader.GetString(-1425440657);
        this.ConsoleMenuThirdSecond.Size = new System.Drawing.Size(164, 22);
        this.ConsoleMenuThirdSecond.Text = ResourceStringLoader.GetString(-1425440697);
        // 
        // ConsoleMenuThirdSecondItemA
        // 
        this.ConsoleMenuThirdSecondItemA.Name = ResourceStringLoader.GetString(-1425440675);
        this.ConsoleMenuThirdSecondItemA.Size = new System.Drawing.Size(258, 22);
        this.ConsoleMenuThirdSecondItemA.Tag = "";
        this.ConsoleMenuThirdSecondItemA.Text = ResourceStringLoader.GetString(-1425440721);
        this.ConsoleMenuThirdSecondItemA.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdSecondItemB
        // 
        this.ConsoleMenuThirdSecondItemB.Name = ResourceStringLoader.GetString(-1425440757);
        this.ConsoleMenuThirdSecondItemB.Size = new System.Drawing.Size(258, 22);
        this.ConsoleMenuThirdSecondItemB.Tag = "";
        this.ConsoleMenuThirdSecondItemB.Text = ResourceStringLoader.GetString(-1425440288);
        this.ConsoleMenuThirdSecondItemB.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdSecondSeparatorA
        // 
        this.ConsoleMenuThirdSecondSeparatorA.Name = ResourceStringLoader.GetString(-1425440313);
        this.ConsoleMenuThirdSecondSeparatorA.Size = new System.Drawing.Size(255, 6);
        // 
        // ConsoleMenuThirdSecondItemC
        // 
        this.ConsoleMenuThirdSecondItemC.Name = ResourceStringLoader.GetString(-1425440350);
        this.ConsoleMenuThirdSecondItemC.Size = new System.Drawing.Size(258, 22);
        this.ConsoleMenuThirdSecondItemC.Tag = "";
        this.ConsoleMenuThirdSecondItemC.Text = ResourceStringLoader.GetString(-1425440334);
        this.ConsoleMenuThirdSecondItemC.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdSecondItemD
        // 
        this.ConsoleMenuThirdSecondItemD.Name = ResourceStringLoader.GetString(-1425440371);
        this.ConsoleMenuThirdSecondItemD.Size = new System.Drawing.Size(258, 22);
        this.ConsoleMenuThirdSecondItemD.Tag = "";
        this.ConsoleMenuThirdSecondItemD.Text = ResourceStringLoader.GetString(-1425440416);
        this.ConsoleMenuThirdSecondItemD.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdSecondSeparatorB
        // 
        this.ConsoleMenuThirdSecondSeparatorB.Name = ResourceStringLoader.GetString(-1425440385);
        this.ConsoleMenuThirdSecondSeparatorB.Size = new System.Drawing.Size(255, 6);
        // 
        // ConsoleMenuThirdSecondItemE
        // 
        this.ConsoleMenuThirdSecondItemE.Name = ResourceStringLoader.GetString(-1425440422);
        this.ConsoleMenuThirdSecondItemE.Size = new System.Drawing.Size(258, 22);
        this.ConsoleMenuThirdSecondItemE.Tag = "";
        this.ConsoleMenuThirdSecondItemE.Text = ResourceStringLoader.GetString(-1425440467);
        this.ConsoleMenuThirdSecondItemE.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdSecondItemF
        // 
        this.ConsoleMenuThirdSecondItemF.Name = ResourceStringLoader.GetString(-1425440495);
        this.ConsoleMenuThirdSecondItemF.Size = new System.Drawing.Size(258, 22);
        this.ConsoleMenuThirdSecondItemF.Tag = "";
        this.ConsoleMenuThirdSecondItemF.Text = ResourceStringLoader.GetString(-1425440025);
        this.ConsoleMenuThirdSecondItemF.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThird
        // 
        this.ConsoleMenuThirdThird.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenuThirdThirdItemA,
        this.ConsoleMenuThirdThirdItemB,
        this.ConsoleMenuThirdThirdItemC,
        this.ConsoleMenuThirdThirdItemD,
        this.ConsoleMenuThirdThirdSeparatorA,
        this.ConsoleMenuThirdThirdItemE,
        this.ConsoleMenuThirdThirdItemF,
        this.ConsoleMenuThirdThirdSeparatorB,
        this.ConsoleMenuThirdThirdItemG,
        this.ConsoleMenuThirdThirdItemH,
        this.ConsoleMenuThirdThirdItemI,
        this.ConsoleMenuThirdThirdSeparatorC,
        this.ConsoleMenuThirdThirdItemJ,
        this.ConsoleMenuThirdThirdItemK,
        this.ConsoleMenuThirdThirdItemL,
        this.ConsoleMenuThirdThirdSeparatorD,
        this.ConsoleMenuThirdThirdItemM,
        this.ConsoleMenuThirdThirdItemN,
        this.ConsoleMenuThirdThirdSeparatorE,
        this.ConsoleMenuThirdThirdItemO,
        this.ConsoleMenuThirdThirdItemP});
        this.ConsoleMenuThirdThird.Name = ResourceStringLoader.GetString(-1425440049);
        this.ConsoleMenuThirdThird.Size = new System.Drawing.Size(164, 22);
        this.ConsoleMenuThirdThird.Text = ResourceStringLoader.GetString(-1425470658);
        // 
        // ConsoleMenuThirdThirdItemA
        // 
        this.ConsoleMenuThirdThirdItemA.Name = ResourceStringLoader.GetString(-1425440095);
        this.ConsoleMenuThirdThirdItemA.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemA.Tag = "";
        this.ConsoleMenuThirdThirdItemA.Text = ResourceStringLoader.GetString(-1425440077);
        this.ConsoleMenuThirdThirdItemA.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemB
        // 
        this.ConsoleMenuThirdThirdItemB.Name = ResourceStringLoader.GetString(-1425440125);
        this.ConsoleMenuThirdThirdItemB.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemB.Tag = "";
        this.ConsoleMenuThirdThirdItemB.Text = ResourceStringLoader.GetString(-1425440106);
        this.ConsoleMenuThirdThirdItemB.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemC
        // 
        this.ConsoleMenuThirdThirdItemC.Name = ResourceStringLoader.GetString(-1425440153);
        this.ConsoleMenuThirdThirdItemC.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemC.Text = ResourceStringLoader.GetString(-1425440192);
        this.ConsoleMenuThirdThirdItemC.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemD
        // 
        this.ConsoleMenuThirdThirdItemD.Name = ResourceStringLoader.GetString(-1425440176);
        this.ConsoleMenuThirdThirdItemD.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemD.Tag = "";
        this.ConsoleMenuThirdThirdItemD.Text = ResourceStringLoader.GetString(-1425440220);
        this.ConsoleMenuThirdThirdItemD.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdSeparatorA
        // 
        this.ConsoleMenuThirdThirdSeparatorA.Name = ResourceStringLoader.GetString(-1425440201);
        this.ConsoleMenuThirdThirdSeparatorA.Size = new System.Drawing.Size(247, 6);
        // 
        // ConsoleMenuThirdThirdItemE
        // 
        this.ConsoleMenuThirdThirdItemE.Name = ResourceStringLoader.GetString(-1425440238);
        this.ConsoleMenuThirdThirdItemE.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemE.Tag = "";
        this.ConsoleMenuThirdThirdItemE.Text = ResourceStringLoader.GetString(-1425439772);
        this.ConsoleMenuThirdThirdItemE.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemF
        // 
        this.ConsoleMenuThirdThirdItemF.Name = ResourceStringLoader.GetString(-1425439747);
        this.ConsoleMenuThirdThirdItemF.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemF.Tag = "";
        this.ConsoleMenuThirdThirdItemF.Text = ResourceStringLoader.GetString(-1425439789);
        this.ConsoleMenuThirdThirdItemF.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdSeparatorB
        // 
        this.ConsoleMenuThirdThirdSeparatorB.Name = ResourceStringLoader.GetString(-1425439819);
        this.ConsoleMenuThirdThirdSeparatorB.Size = new System.Drawing.Size(247, 6);
        // 
        // ConsoleMenuThirdThirdItemG
        // 
        this.ConsoleMenuThirdThirdItemG.Name = ResourceStringLoader.GetString(-1425439856);
        this.ConsoleMenuThirdThirdItemG.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemG.Tag = "";
        this.ConsoleMenuThirdThirdItemG.Text = ResourceStringLoader.GetString(-1425439904);
        this.ConsoleMenuThirdThirdItemG.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemH
        // 
        this.ConsoleMenuThirdThirdItemH.Name = ResourceStringLoader.GetString(-1425439880);
        this.ConsoleMenuThirdThirdItemH.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemH.Tag = "";
        this.ConsoleMenuThirdThirdItemH.Text = ResourceStringLoader.GetString(-1425439925);
        this.ConsoleMenuThirdThirdItemH.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemI
        // 
        this.ConsoleMenuThirdThirdItemI.Name = ResourceStringLoader.GetString(-1425439961);
        this.ConsoleMenuThirdThirdItemI.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemI.Text = ResourceStringLoader.GetString(-1425439941);
        this.ConsoleMenuThirdThirdItemI.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdSeparatorC
        // 
        this.ConsoleMenuThirdThirdSeparatorC.Name = ResourceStringLoader.GetString(-1425439976);
        this.ConsoleMenuThirdThirdSeparatorC.Size = new System.Drawing.Size(247, 6);
        // 
        // ConsoleMenuThirdThirdItemJ
        // 
        this.ConsoleMenuThirdThirdItemJ.Name = ResourceStringLoader.GetString(-1425437453);
        this.ConsoleMenuThirdThirdItemJ.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemJ.Tag = "";
        this.ConsoleMenuThirdThirdItemJ.Text = ResourceStringLoader.GetString(-1425437498);
        this.ConsoleMenuThirdThirdItemJ.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemK
        // 
        this.ConsoleMenuThirdThirdItemK.Name = ResourceStringLoader.GetString(-1425437529);
        this.ConsoleMenuThirdThirdItemK.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemK.Tag = "";
        this.ConsoleMenuThirdThirdItemK.Text = ResourceStringLoader.GetString(-1425437507);
        this.ConsoleMenuThirdThirdItemK.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemL
        // 
        this.ConsoleMenuThirdThirdItemL.Name = ResourceStringLoader.GetString(-1425437598);
        this.ConsoleMenuThirdThirdItemL.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemL.Text = ResourceStringLoader.GetString(-1425437575);
        this.ConsoleMenuThirdThirdItemL.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdSeparatorD
        // 
        this.ConsoleMenuThirdThirdSeparatorD.Name = ResourceStringLoader.GetString(-1425437601);
        this.ConsoleMenuThirdThirdSeparatorD.Size = new System.Drawing.Size(247, 6);
        // 
        // ConsoleMenuThirdThirdItemM
        // 
        this.ConsoleMenuThirdThirdItemM.Name = ResourceStringLoader.GetString(-1425437638);
        this.ConsoleMenuThirdThirdItemM.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemM.Tag = "";
        this.ConsoleMenuThirdThirdItemM.Text = ResourceStringLoader.GetString(-1425437682);
        this.ConsoleMenuThirdThirdItemM.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemN
        // 
        this.ConsoleMenuThirdThirdItemN.Name = ResourceStringLoader.GetString(-1425437211);
        this.ConsoleMenuThirdThirdItemN.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemN.Tag = "";
        this.ConsoleMenuThirdThirdItemN.Text = ResourceStringLoader.GetString(-1425437187);
        this.ConsoleMenuThirdThirdItemN.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdSeparatorE
        // 
        this.ConsoleMenuThirdThirdSeparatorE.Name = ResourceStringLoader.GetString(-1425437223);
        this.ConsoleMenuThirdThirdSeparatorE.Size = new System.Drawing.Size(247, 6);
        // 
        // ConsoleMenuThirdThirdItemO
        // 
        this.ConsoleMenuThirdThirdItemO.Name = ResourceStringLoader.GetString(-1425437260);
        this.ConsoleMenuThirdThirdItemO.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemO.Tag = "";
        this.ConsoleMenuThirdThirdItemO.Text = ResourceStringLoader.GetString(-1425437304);
        this.ConsoleMenuThirdThirdItemO.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ConsoleMenuThirdThirdItemP
        // 
        this.ConsoleMenuThirdThirdItemP.Name = ResourceStringLoader.GetString(-1425437281);
        this.ConsoleMenuThirdThirdItemP.Size = new System.Drawing.Size(250, 22);
        this.ConsoleMenuThirdThirdItemP.Tag = "";
        this.ConsoleMenuThirdThirdItemP.Text = ResourceStringLoader.GetString(-1425437321);
        this.ConsoleMenuThirdThirdItemP.Click += new System.EventHandler(this.SystemVariable_Clicked);
        // 
        // ScriptMenu
        // 
        this.ScriptMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuFirst,
        this.ScriptMenuSecond,
        this.ScriptMenuThird,
        this.ScriptMenuFourth,
        this.ScriptMenuFifth,
        this.ScriptMenuSixth,
        this.ScriptMenuSeventh});
        this.ScriptMenu.Name = ResourceStringLoader.GetString(-1425437357);
        this.ScriptMenu.Size = new System.Drawing.Size(131, 22);
        this.ScriptMenu.Text = ResourceStringLoader.GetString(-1425437402);
        // 
        // ScriptMenuFirst
        // 
        this.ScriptMenuFirst.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuFirstItemA,
        this.ScriptMenuFirstItemB,
        this.ScriptMenuFirstItemC,
        this.ScriptMenuFirstSeparatorA,
        this.ScriptMenuFirstItemD,
        this.ScriptMenuFirstItemE,
        this.ScriptMenuFirstSeparatorB,
        this.ScriptMenuFirstItemF,
        this.ScriptMenuFirstItemG,
        this.ScriptMenuFirstSeparatorC,
        this.ScriptMenuFirstItemH,
        this.ScriptMenuFirstItemI,
        this.ScriptMenuFirstSeparatorD,
        this.ScriptMenuFirstItemJ,
        this.ScriptMenuFirstItemK,
        this.ScriptMenuFirstItemL,
        this.ScriptMenuFirstSeparatorE,
        this.ScriptMenuFirstFirst,
        this.ScriptMenuFirstSecond});
        this.ScriptMenuFirst.Name = ResourceStringLoader.GetString(-1425437386);
        this.ScriptMenuFirst.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuFirst.Text = ResourceStringLoader.GetString(-1425437436);
        this.ScriptMenuFirst.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemA
        // 
        this.ScriptMenuFirstItemA.Name = ResourceStringLoader.GetString(-1425437425);
        this.ScriptMenuFirstItemA.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemA.Text = ResourceStringLoader.GetString(-1425436940);
        this.ScriptMenuFirstItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemB
        // 
        this.ScriptMenuFirstItemB.Name = ResourceStringLoader.GetString(-1425436983);
        this.ScriptMenuFirstItemB.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemB.Tag = "";
        this.ScriptMenuFirstItemB.Text = ResourceStringLoader.GetString(-1425436961);
        this.ScriptMenuFirstItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemC
        // 
        this.ScriptMenuFirstItemC.Name = ResourceStringLoader.GetString(-1425437005);
        this.ScriptMenuFirstItemC.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemC.Text = ResourceStringLoader.GetString(-1425437037);
        this.ScriptMenuFirstItemC.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSeparatorA
        // 
        this.ScriptMenuFirstSeparatorA.Name = ResourceStringLoader.GetString(-1425437086);
        this.ScriptMenuFirstSeparatorA.Size = new System.Drawing.Size(161, 6);
        // 
        // ScriptMenuFirstItemD
        // 
        this.ScriptMenuFirstItemD.Name = ResourceStringLoader.GetString(-1425437060);
        this.ScriptMenuFirstItemD.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemD.Text = ResourceStringLoader.GetString(-1425437093);
        this.ScriptMenuFirstItemD.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemE
        // 
        this.ScriptMenuFirstItemE.Name = ResourceStringLoader.GetString(-1425437143);
        this.ScriptMenuFirstItemE.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemE.Text = ResourceStringLoader.GetString(-1425437178);
        this.ScriptMenuFirstItemE.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSeparatorB
        // 
        this.ScriptMenuFirstSeparatorB.Name = ResourceStringLoader.GetString(-1425437166);
        this.ScriptMenuFirstSeparatorB.Size = new System.Drawing.Size(161, 6);
        // 
        // ScriptMenuFirstItemF
        // 
        this.ScriptMenuFirstItemF.Name = ResourceStringLoader.GetString(-1425436692);
        this.ScriptMenuFirstItemF.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemF.Text = ResourceStringLoader.GetString(-1425436724);
        this.ScriptMenuFirstItemF.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemG
        // 
        this.ScriptMenuFirstItemG.Name = ResourceStringLoader.GetString(-1425436709);
        this.ScriptMenuFirstItemG.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemG.Text = ResourceStringLoader.GetString(-1425436740);
        this.ScriptMenuFirstItemG.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSeparatorC
        // 
        this.ScriptMenuFirstSeparatorC.Name = ResourceStringLoader.GetString(-1425436788);
        this.ScriptMenuFirstSeparatorC.Size = new System.Drawing.Size(161, 6);
        // 
        // ScriptMenuFirstItemH
        // 
        this.ScriptMenuFirstItemH.Name = ResourceStringLoader.GetString(-1425436826);
        this.ScriptMenuFirstItemH.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemH.Text = ResourceStringLoader.GetString(-1425436859);
        this.ScriptMenuFirstItemH.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemI
        // 
        this.ScriptMenuFirstItemI.Name = ResourceStringLoader.GetString(-1425436845);
        this.ScriptMenuFirstItemI.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemI.Text = ResourceStringLoader.GetString(-1425436878);
        this.ScriptMenuFirstItemI.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSeparatorD
        // 
        this.ScriptMenuFirstSeparatorD.Name = ResourceStringLoader.GetString(-1425436928);
        this.ScriptMenuFirstSeparatorD.Size = new System.Drawing.Size(161, 6);
        // 
        // ScriptMenuFirstItemJ
        // 
        this.ScriptMenuFirstItemJ.Name = ResourceStringLoader.GetString(-1425436901);
        this.ScriptMenuFirstItemJ.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemJ.Text = ResourceStringLoader.GetString(-1425438466);
        this.ScriptMenuFirstItemJ.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemK
        // 
        this.ScriptMenuFirstItemK.Name = ResourceStringLoader.GetString(-1425438511);
        this.ScriptMenuFirstItemK.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemK.Text = ResourceStringLoader.GetString(-1425438546);
        this.ScriptMenuFirstItemK.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstItemL
        // 
        this.ScriptMenuFirstItemL.Name = ResourceStringLoader.GetString(-1425438534);
        this.ScriptMenuFirstItemL.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstItemL.Text = ResourceStringLoader.GetString(-1425438569);
        this.ScriptMenuFirstItemL.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSeparatorE
        // 
        this.ScriptMenuFirstSeparatorE.Name = ResourceStringLoader.GetString(-1425438621);
        this.ScriptMenuFirstSeparatorE.Size = new System.Drawing.Size(161, 6);
        // 
        // ScriptMenuFirstFirst
        // 
        this.ScriptMenuFirstFirst.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuFirstFirstItemA,
        this.ScriptMenuFirstFirstItemB,
        this.ScriptMenuFirstFirstItemC});
        this.ScriptMenuFirstFirst.Name = ResourceStringLoader.GetString(-1425438594);
        this.ScriptMenuFirstFirst.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstFirst.Text = ResourceStringLoader.GetString(-1425438687);
        // 
        // ScriptMenuFirstFirstItemA
        // 
        this.ScriptMenuFirstFirstItemA.Name = ResourceStringLoader.GetString(-1425438669);
        this.ScriptMenuFirstFirstItemA.Size = new System.Drawing.Size(140, 22);
        this.ScriptMenuFirstFirstItemA.Text = ResourceStringLoader.GetString(-1425438701);
        this.ScriptMenuFirstFirstItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstFirstItemB
        // 
        this.ScriptMenuFirstFirstItemB.Name = ResourceStringLoader.GetString(-1425438238);
        this.ScriptMenuFirstFirstItemB.Size = new System.Drawing.Size(140, 22);
        this.ScriptMenuFirstFirstItemB.Text = ResourceStringLoader.GetString(-1425438211);
        this.ScriptMenuFirstFirstItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstFirstItemC
        // 
        this.ScriptMenuFirstFirstItemC.Name = ResourceStringLoader.GetString(-1425438265);
        this.ScriptMenuFirstFirstItemC.Size = new System.Drawing.Size(140, 22);
        this.ScriptMenuFirstFirstItemC.Text = ResourceStringLoader.GetString(-1425438295);
        this.ScriptMenuFirstFirstItemC.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecond
        // 
        this.ScriptMenuFirstSecond.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuFirstSecondItemA,
        this.ScriptMenuFirstSecondItemB,
        this.ScriptMenuFirstSecondItemC,
        this.ScriptMenuFirstSecondSeparatorA,
        this.ScriptMenuFirstSecondItemD,
        this.ScriptMenuFirstSecondItemE,
        this.ScriptMenuFirstSecondItemF,
        this.ScriptMenuFirstSecondItemG,
        this.ScriptMenuFirstSecondSeparatorB,
        this.ScriptMenuFirstSecondItemH,
        this.ScriptMenuFirstSecondItemI,
        this.ScriptMenuFirstSecondItemJ});
        this.ScriptMenuFirstSecond.Name = ResourceStringLoader.GetString(-1425438277);
        this.ScriptMenuFirstSecond.Size = new System.Drawing.Size(164, 22);
        this.ScriptMenuFirstSecond.Text = ResourceStringLoader.GetString(-1425438368);
        // 
        // ScriptMenuFirstSecondItemA
        // 
        this.ScriptMenuFirstSecondItemA.Name = ResourceStringLoader.GetString(-1425438348);
        this.ScriptMenuFirstSecondItemA.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemA.Text = ResourceStringLoader.GetString(-1425438384);
        this.ScriptMenuFirstSecondItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemB
        // 
        this.ScriptMenuFirstSecondItemB.Name = ResourceStringLoader.GetString(-1425438373);
        this.ScriptMenuFirstSecondItemB.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemB.Text = ResourceStringLoader.GetString(-1425438407);
        this.ScriptMenuFirstSecondItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemC
        // 
        this.ScriptMenuFirstSecondItemC.Name = ResourceStringLoader.GetString(-1425438458);
        this.ScriptMenuFirstSecondItemC.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemC.Text = ResourceStringLoader.GetString(-1425437979);
        this.ScriptMenuFirstSecondItemC.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondSeparatorA
        // 
        this.ScriptMenuFirstSecondSeparatorA.Name = ResourceStringLoader.GetString(-1425437965);
        this.ScriptMenuFirstSecondSeparatorA.Size = new System.Drawing.Size(186, 6);
        // 
        // ScriptMenuFirstSecondItemD
        // 
        this.ScriptMenuFirstSecondItemD.Name = ResourceStringLoader.GetString(-1425438002);
        this.ScriptMenuFirstSecondItemD.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemD.Text = ResourceStringLoader.GetString(-1425438035);
        this.ScriptMenuFirstSecondItemD.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemE
        // 
        this.ScriptMenuFirstSecondItemE.Name = ResourceStringLoader.GetString(-1425438020);
        this.ScriptMenuFirstSecondItemE.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemE.Text = ResourceStringLoader.GetString(-1425438051);
        this.ScriptMenuFirstSecondItemE.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemF
        // 
        this.ScriptMenuFirstSecondItemF.Name = ResourceStringLoader.GetString(-1425438098);
        this.ScriptMenuFirstSecondItemF.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemF.Text = ResourceStringLoader.GetString(-1425438128);
        this.ScriptMenuFirstSecondItemF.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemG
        // 
        this.ScriptMenuFirstSecondItemG.Name = ResourceStringLoader.GetString(-1425438174);
        this.ScriptMenuFirstSecondItemG.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemG.Text = ResourceStringLoader.GetString(-1425438196);
        this.ScriptMenuFirstSecondItemG.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondSeparatorB
        // 
        this.ScriptMenuFirstSecondSeparatorB.Name = ResourceStringLoader.GetString(-1425437721);
        this.ScriptMenuFirstSecondSeparatorB.Size = new System.Drawing.Size(186, 6);
        // 
        // ScriptMenuFirstSecondItemH
        // 
        this.ScriptMenuFirstSecondItemH.Name = ResourceStringLoader.GetString(-1425437758);
        this.ScriptMenuFirstSecondItemH.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemH.Text = ResourceStringLoader.GetString(-1425437784);
        this.ScriptMenuFirstSecondItemH.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemI
        // 
        this.ScriptMenuFirstSecondItemI.Name = ResourceStringLoader.GetString(-1425437762);
        this.ScriptMenuFirstSecondItemI.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemI.Text = ResourceStringLoader.GetString(-1425437850);
        this.ScriptMenuFirstSecondItemI.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFirstSecondItemJ
        // 
        this.ScriptMenuFirstSecondItemJ.Name = ResourceStringLoader.GetString(-1425437826);
        this.ScriptMenuFirstSecondItemJ.Size = new System.Drawing.Size(189, 22);
        this.ScriptMenuFirstSecondItemJ.Text = ResourceStringLoader.GetString(-1425437913);
        this.ScriptMenuFirstSecondItemJ.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecond
        // 
        this.ScriptMenuSecond.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuSecondItemA,
        this.ScriptMenuSecondItemB,
        this.ScriptMenuSecondSeparatorA,
        this.ScriptMenuSecondItemC,
        this.ScriptMenuSecondItemD,
        this.ScriptMenuSecondSeparatorB,
        this.ScriptMenuSecondItemE,
        this.ScriptMenuSecondSeparatorC,
        this.ScriptMenuSecondItemF});
        this.ScriptMenuSecond.Name = ResourceStringLoader.GetString(-1425437952);
        this.ScriptMenuSecond.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuSecond.Text = ResourceStringLoader.GetString(-1425437936);
        this.ScriptMenuSecond.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecondItemA
        // 
        this.ScriptMenuSecondItemA.Name = ResourceStringLoader.GetString(-1425437923);
        this.ScriptMenuSecondItemA.Size = new System.Drawing.Size(179, 22);
        this.ScriptMenuSecondItemA.Tag = "";
        this.ScriptMenuSecondItemA.Text = ResourceStringLoader.GetString(-1425427216);
        this.ScriptMenuSecondItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecondItemB
        // 
        this.ScriptMenuSecondItemB.Name = ResourceStringLoader.GetString(-1425427263);
        this.ScriptMenuSecondItemB.Size = new System.Drawing.Size(179, 22);
        this.ScriptMenuSecondItemB.Text = ResourceStringLoader.GetString(-1425427243);
        this.ScriptMenuSecondItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecondSeparatorA
        // 
        this.ScriptMenuSecondSeparatorA.Name = ResourceStringLoader.GetString(-1425427289);
        this.ScriptMenuSecondSeparatorA.Size = new System.Drawing.Size(176, 6);
        // 
        // ScriptMenuSecondItemC
        // 
        this.ScriptMenuSecondItemC.Name = ResourceStringLoader.GetString(-1425427327);
        this.ScriptMenuSecondItemC.Size = new System.Drawing.Size(179, 22);
        this.ScriptMenuSecondItemC.Text = ResourceStringLoader.GetString(-1425427360);
        this.ScriptMenuSecondItemC.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecondItemD
        // 
        this.ScriptMenuSecondItemD.Name = ResourceStringLoader.GetString(-1425427346);
        this.ScriptMenuSecondItemD.Size = new System.Drawing.Size(179, 22);
        this.ScriptMenuSecondItemD.Text = ResourceStringLoader.GetString(-1425427381);
        this.ScriptMenuSecondItemD.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecondSeparatorB
        // 
        this.ScriptMenuSecondSeparatorB.Name = ResourceStringLoader.GetString(-1425427369);
        this.ScriptMenuSecondSeparatorB.Size = new System.Drawing.Size(176, 6);
        // 
        // ScriptMenuSecondItemE
        // 
        this.ScriptMenuSecondItemE.Name = ResourceStringLoader.GetString(-1425427407);
        this.ScriptMenuSecondItemE.Size = new System.Drawing.Size(179, 22);
        this.ScriptMenuSecondItemE.Text = ResourceStringLoader.GetString(-1425427433);
        this.ScriptMenuSecondItemE.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSecondSeparatorC
        // 
        this.ScriptMenuSecondSeparatorC.Name = ResourceStringLoader.GetString(-1425426962);
        this.ScriptMenuSecondSeparatorC.Size = new System.Drawing.Size(176, 6);
        // 
        // ScriptMenuSecondItemF
        // 
        this.ScriptMenuSecondItemF.Name = ResourceStringLoader.GetString(-1425427000);
        this.ScriptMenuSecondItemF.Size = new System.Drawing.Size(179, 22);
        this.ScriptMenuSecondItemF.Text = ResourceStringLoader.GetString(-1425427032);
        this.ScriptMenuSecondItemF.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuThird
        // 
        this.ScriptMenuThird.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuThirdItemA,
        this.ScriptMenuThirdItemB});
        this.ScriptMenuThird.Name = ResourceStringLoader.GetString(-1425427016);
        this.ScriptMenuThird.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuThird.Text = ResourceStringLoader.GetString(-1425427060);
        // 
        // ScriptMenuThirdItemA
        // 
        this.ScriptMenuThirdItemA.Name = ResourceStringLoader.GetString(-1425427043);
        this.ScriptMenuThirdItemA.Size = new System.Drawing.Size(161, 22);
        this.ScriptMenuThirdItemA.Tag = "";
        this.ScriptMenuThirdItemA.Text = ResourceStringLoader.GetString(-1425427083);
        this.ScriptMenuThirdItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuThirdItemB
        // 
        this.ScriptMenuThirdItemB.Name = ResourceStringLoader.GetString(-1425427124);
        this.ScriptMenuThirdItemB.Size = new System.Drawing.Size(161, 22);
        this.ScriptMenuThirdItemB.Tag = "";
        this.ScriptMenuThirdItemB.Text = ResourceStringLoader.GetString(-1425427164);
        this.ScriptMenuThirdItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourth
        // 
        this.ScriptMenuFourth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuFourthItemA,
        this.ScriptMenuFourthItemB,
        this.ScriptMenuFourthItemC,
        this.ScriptMenuFourthItemD,
        this.ScriptMenuFourthSeparator,
        this.ScriptMenuFourthItemE,
        this.ScriptMenuFourthItemF,
        this.ScriptMenuFourthItemG,
        this.ScriptMenuFourthItemH});
        this.ScriptMenuFourth.Name = ResourceStringLoader.GetString(-1425427141);
        this.ScriptMenuFourth.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuFourth.Text = ResourceStringLoader.GetString(-1425457791);
        // 
        // ScriptMenuFourthItemA
        // 
        this.ScriptMenuFourthItemA.Name = ResourceStringLoader.GetString(-1425427192);
        this.ScriptMenuFourthItemA.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemA.Text = ResourceStringLoader.GetString(-1425426709);
        this.ScriptMenuFourthItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthItemB
        // 
        this.ScriptMenuFourthItemB.Name = ResourceStringLoader.GetString(-1425426689);
        this.ScriptMenuFourthItemB.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemB.Text = ResourceStringLoader.GetString(-1425426777);
        this.ScriptMenuFourthItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthItemC
        // 
        this.ScriptMenuFourthItemC.Name = ResourceStringLoader.GetString(-1425426815);
        this.ScriptMenuFourthItemC.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemC.Text = ResourceStringLoader.GetString(-1425426843);
        this.ScriptMenuFourthItemC.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthItemD
        // 
        this.ScriptMenuFourthItemD.Name = ResourceStringLoader.GetString(-1425426822);
        this.ScriptMenuFourthItemD.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemD.Text = ResourceStringLoader.GetString(-1425426909);
        this.ScriptMenuFourthItemD.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthSeparator
        // 
        this.ScriptMenuFourthSeparator.Name = ResourceStringLoader.GetString(-1425426882);
        this.ScriptMenuFourthSeparator.Size = new System.Drawing.Size(194, 6);
        // 
        // ScriptMenuFourthItemE
        // 
        this.ScriptMenuFourthItemE.Name = ResourceStringLoader.GetString(-1425426920);
        this.ScriptMenuFourthItemE.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemE.Text = ResourceStringLoader.GetString(-1425426437);
        this.ScriptMenuFourthItemE.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthItemF
        // 
        this.ScriptMenuFourthItemF.Name = ResourceStringLoader.GetString(-1425426481);
        this.ScriptMenuFourthItemF.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemF.Text = ResourceStringLoader.GetString(-1425426505);
        this.ScriptMenuFourthItemF.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthItemG
        // 
        this.ScriptMenuFourthItemG.Name = ResourceStringLoader.GetString(-1425426543);
        this.ScriptMenuFourthItemG.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemG.Text = ResourceStringLoader.GetString(-1425426571);
        this.ScriptMenuFourthItemG.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFourthItemH
        // 
        this.ScriptMenuFourthItemH.Name = ResourceStringLoader.GetString(-1425426614);
        this.ScriptMenuFourthItemH.Size = new System.Drawing.Size(197, 22);
        this.ScriptMenuFourthItemH.Text = ResourceStringLoader.GetString(-1425426637);
        this.ScriptMenuFourthItemH.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFifth
        // 
        this.ScriptMenuFifth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuFifthItemA,
        this.ScriptMenuFifthSeparatorA,
        this.ScriptMenuFifthItemB,
        this.ScriptMenuFifthItemC,
        this.ScriptMenuFifthSeparatorB,
        this.ScriptMenuFifthItemD,
        this.ScriptMenuFifthItemE});
        this.ScriptMenuFifth.Name = ResourceStringLoader.GetString(-1425426674);
        this.ScriptMenuFifth.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuFifth.Text = ResourceStringLoader.GetString(-1425426661);
        // 
        // ScriptMenuFifthItemA
        // 
        this.ScriptMenuFifthItemA.Name = ResourceStringLoader.GetString(-1425428251);
        this.ScriptMenuFifthItemA.Size = new System.Drawing.Size(150, 22);
        this.ScriptMenuFifthItemA.Text = ResourceStringLoader.GetString(-1425428284);
        this.ScriptMenuFifthItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFifthSeparatorA
        // 
        this.ScriptMenuFifthSeparatorA.Name = ResourceStringLoader.GetString(-1425428269);
        this.ScriptMenuFifthSeparatorA.Size = new System.Drawing.Size(147, 6);
        // 
        // ScriptMenuFifthItemB
        // 
        this.ScriptMenuFifthItemB.Name = ResourceStringLoader.GetString(-1425428307);
        this.ScriptMenuFifthItemB.Size = new System.Drawing.Size(150, 22);
        this.ScriptMenuFifthItemB.Text = ResourceStringLoader.GetString(-1425428336);
        this.ScriptMenuFifthItemB.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFifthItemC
        // 
        this.ScriptMenuFifthItemC.Name = ResourceStringLoader.GetString(-1425428382);
        this.ScriptMenuFifthItemC.Size = new System.Drawing.Size(150, 22);
        this.ScriptMenuFifthItemC.Text = ResourceStringLoader.GetString(-1425428411);
        this.ScriptMenuFifthItemC.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFifthSeparatorB
        // 
        this.ScriptMenuFifthSeparatorB.Name = ResourceStringLoader.GetString(-1425428393);
        this.ScriptMenuFifthSeparatorB.Size = new System.Drawing.Size(147, 6);
        // 
        // ScriptMenuFifthItemD
        // 
        this.ScriptMenuFifthItemD.Name = ResourceStringLoader.GetString(-1425428431);
        this.ScriptMenuFifthItemD.Size = new System.Drawing.Size(150, 22);
        this.ScriptMenuFifthItemD.Text = ResourceStringLoader.GetString(-1425428462);
        this.ScriptMenuFifthItemD.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuFifthItemE
        // 
        this.ScriptMenuFifthItemE.Name = ResourceStringLoader.GetString(-1425427997);
        this.ScriptMenuFifthItemE.Size = new System.Drawing.Size(150, 22);
        this.ScriptMenuFifthItemE.Text = ResourceStringLoader.GetString(-1425428028);
        this.ScriptMenuFifthItemE.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSixth
        // 
        this.ScriptMenuSixth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuSixthItemA});
        this.ScriptMenuSixth.Name = ResourceStringLoader.GetString(-1425428011);
        this.ScriptMenuSixth.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuSixth.Text = ResourceStringLoader.GetString(-1425428061);
        // 
        // ScriptMenuSixthItemA
        // 
        this.ScriptMenuSixthItemA.Name = ResourceStringLoader.GetString(-1425428050);
        this.ScriptMenuSixthItemA.Size = new System.Drawing.Size(93, 22);
        this.ScriptMenuSixthItemA.Text = ResourceStringLoader.GetString(-1425428088);
        this.ScriptMenuSixthItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ScriptMenuSeventh
        // 
        this.ScriptMenuSeventh.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ScriptMenuSeventhItemA});
        this.ScriptMenuSeventh.Name = ResourceStringLoader.GetString(-1425428079);
        this.ScriptMenuSeventh.Size = new System.Drawing.Size(139, 22);
        this.ScriptMenuSeventh.Text = ResourceStringLoader.GetString(-1425428065);
        // 
        // ScriptMenuSeventhItemA
        // 
        this.ScriptMenuSeventhItemA.Name = ResourceStringLoader.GetString(-1425428118);
        this.ScriptMenuSeventhItemA.Size = new System.Drawing.Size(129, 22);
        this.ScriptMenuSeventhItemA.Text = ResourceStringLoader.GetString(-1425428100);
        this.ScriptMenuSeventhItemA.Click += new System.EventHandler(this.Function_Clicked);
        // 
        // ContextMenu
        // 
        this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ConsoleMenu,
        this.ScriptMenu});
        this.ContextMenu.Name = ResourceStringLoader.GetString(-1425428148);
        this.ContextMenu.Size = new System.Drawing.Size(132, 48);
        this.nContextMenu1.Commands.AddRange(new Nevron.UI.WinForm.Controls.NCommand[] {
        this.systemVariablesCommand,
        this.functionsCommand});
        this.systemVariablesCommand.Properties.Text = ResourceStringLoader.GetString(-1425471072);
        this.functionsCommand.Properties.Text = ResourceStringLoader.GetString(-1425437402);
        // 
        // BotCommandPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.nButton1);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = ResourceStringLoader.GetString(-1425428132);
        this.Size = new System.Drawing.Size(150, 38);
        this.ContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion

    private Nevron.UI.WinForm.Controls.NButton nButton1;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenu;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirst;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstFirst;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstFirstItemA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstFirstItemB;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuFirstFirstSeparator;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstFirstItemC;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstFirstItemD;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstFirstItemE;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecond;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemB;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemC;
    private System.Windows.Forms.ToolStripSeparator ConsoleMenuFirstSecondSeparator;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemD;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemE;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemF;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstSecondItemG;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstThird;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstThirdItemA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstThirdItemB;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstThirdItemC;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuFirstThirdItemD;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecond;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemB;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuSecondSeparatorA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemC;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemD;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemE;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuSecondSeparatorB;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemF;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemG;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemH;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemI;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuSecondItemJ;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuThird;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdFirst;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecond;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecondItemA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecondItemB;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdSecondSeparatorA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecondItemC;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecondItemD;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdSecondSeparatorB;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecondItemE;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdSecondItemF;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThird;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemB;
    private System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemC;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemD;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdThirdSeparatorA;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemE;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemF;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdThirdSeparatorB;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemG;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemH;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemI;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdThirdSeparatorC;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemJ;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemK;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemL;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdThirdSeparatorD;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemM;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemN;
    internal System.Windows.Forms.ToolStripSeparator ConsoleMenuThirdThirdSeparatorE;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemO;
    internal System.Windows.Forms.ToolStripMenuItem ConsoleMenuThirdThirdItemP;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenu;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuFirst;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemA;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemC;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSeparatorA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemD;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemE;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSeparatorB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemF;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemG;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSeparatorC;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemH;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemI;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSeparatorD;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemJ;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemK;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstItemL;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSeparatorE;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstFirst;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstFirstItemA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstFirstItemB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstFirstItemC;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecond;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemC;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSecondSeparatorA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemD;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemE;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemF;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemG;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFirstSecondSeparatorB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemH;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemI;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFirstSecondItemJ;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuSecond;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuSecondItemA;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuSecondItemB;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuSecondSeparatorA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSecondItemC;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSecondItemD;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuSecondSeparatorB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSecondItemE;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuSecondSeparatorC;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSecondItemF;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuThird;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuThirdItemA;
    internal System.Windows.Forms.ToolStripMenuItem ScriptMenuThirdItemB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourth;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemC;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemD;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFourthSeparator;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemE;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemF;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemG;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFourthItemH;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFifth;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFifthItemA;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFifthSeparatorA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFifthItemB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFifthItemC;
    private System.Windows.Forms.ToolStripSeparator ScriptMenuFifthSeparatorB;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFifthItemD;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuFifthItemE;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSixth;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSixthItemA;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSeventh;
    private System.Windows.Forms.ToolStripMenuItem ScriptMenuSeventhItemA;
    internal new System.Windows.Forms.ContextMenuStrip ContextMenu;
    private Nevron.UI.WinForm.Controls.NContextMenu nContextMenu1;
    private Nevron.UI.WinForm.Controls.NCommand systemVariablesCommand;
    private Nevron.UI.WinForm.Controls.NCommand functionsCommand;
}
#endregion
