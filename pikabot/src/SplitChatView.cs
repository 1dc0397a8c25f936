/*
 * Places two PacketViewerControl panes side by side in a SplitContainer and routes both panes'
 * events into three handler lists. Key-up goes to the key handlers with this control as sender.
 * Activated goes to the activated handlers and Deactivated to the deactivated handlers, both with
 * the pane as sender.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class SplitChatView : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.SplitContainer sc;
    private PacketViewerControl leftClient;
    private PacketViewerControl rightClient;
    public SplitChatView()
    {
        InitializeComponent();
    }

    #region Destructor
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    private void InitializeComponent()
    {
        this.sc = new System.Windows.Forms.SplitContainer();
        this.leftClient = new PacketViewerControl();
        this.rightClient = new PacketViewerControl();
        this.sc.Panel1.SuspendLayout();
        this.sc.Panel2.SuspendLayout();
        this.sc.SuspendLayout();
        this.SuspendLayout();
        // 
        // sc
        // 
        this.sc.Dock = System.Windows.Forms.DockStyle.Fill;
        this.sc.Location = new System.Drawing.Point(0, 0);
        this.sc.Name = "sc";
        // 
        // sc.Panel1
        // 
        this.sc.Panel1.Controls.Add(this.leftClient);
        // 
        // sc.Panel2
        // 
        this.sc.Panel2.Controls.Add(this.rightClient);
        this.sc.Size = new System.Drawing.Size(537, 421);
        this.sc.SplitterDistance = 252;
        this.sc.TabIndex = 0;
        // 
        // leftClient
        // 
        this.leftClient.Dock = System.Windows.Forms.DockStyle.Fill;
        this.leftClient.Location = new System.Drawing.Point(0, 0);
        this.leftClient.Name = "leftClient";
        this.leftClient.Size = new System.Drawing.Size(252, 421);
        this.leftClient.TabIndex = 0;
        this.leftClient.AddKeyUp(new System.Windows.Forms.KeyEventHandler(this.client_KeyUp));
        this.leftClient.AddActivated(new System.EventHandler(this.client_Activated));
        this.leftClient.AddDeactivated(new System.EventHandler(this.client_Deactivated));
        // 
        // rightClient
        // 
        this.rightClient.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rightClient.Location = new System.Drawing.Point(0, 0);
        this.rightClient.Name = "rightClient";
        this.rightClient.Size = new System.Drawing.Size(281, 421);
        this.rightClient.TabIndex = 1;
        this.rightClient.AddKeyUp(new System.Windows.Forms.KeyEventHandler(this.client_KeyUp));
        this.rightClient.AddActivated(new System.EventHandler(this.client_Activated));
        this.rightClient.AddDeactivated(new System.EventHandler(this.client_Deactivated));
        // 
        // SplitChatView
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.sc);
        this.Name = "UpperSplitContainer";
        this.Size = new System.Drawing.Size(537, 421);
        this.sc.Panel1.ResumeLayout(false);
        this.sc.Panel2.ResumeLayout(false);
        this.sc.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Wired to both panes' key-up. Because it re-raises with this as sender, subscribers cannot
    /// tell which pane the key came from.
    /// </summary>
    private void client_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (keyHandler != null)
            keyHandler(this, e);
    }
    private KeyEventHandler keyHandler;
    public void AddKeyHandler(KeyEventHandler handler)
    {
        keyHandler += handler;
    }
    public void RemoveKeyHandler(KeyEventHandler handler)
    {
        keyHandler -= handler;
    }
    /// <summary>
    /// Receives Activated from either pane and passes the pane on as sender, so subscribers can
    /// tell the panes apart.
    /// </summary>
    private void client_Activated(object sender, System.EventArgs e)
    {
        if (activatedHandler != null)
            activatedHandler(sender, e);
    }
    private EventHandler activatedHandler;
    public void AddActivatedHandler(EventHandler handler)
    {
        activatedHandler += handler;
    }
    public void RemoveActivatedHandler(EventHandler handler)
    {
        activatedHandler -= handler;
    }

    /// <summary>
    /// Receives Deactivated from both panes and passes it to the handlers added through
    /// AddDeactivatedHandler.
    /// </summary>
    private void client_Deactivated(object sender, EventArgs e)
    {
        if (deactivatedHandler != null)
            deactivatedHandler(sender, e);
    }
    private EventHandler deactivatedHandler;
    public void AddDeactivatedHandler(EventHandler handler)
    {
        deactivatedHandler += handler;
    }
    public void RemoveDeactivatedHandler(EventHandler handler)
    {
        deactivatedHandler -= handler;
    }
}
