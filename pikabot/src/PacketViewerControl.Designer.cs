using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using Nevron.UI.WinForm.Layout;

public sealed class PacketViewerControl : System.Windows.Forms.UserControl {
  private System.ComponentModel.IContainer components;
  private NTabControl tabControl;
  private NTabPage packetsPage;
  private NTabPage logPage;
  private System.Windows.Forms.RichTextBox logTextBox;
  private NTabPage inputPage;
  private NTextBox inputTextBox;
  private NTreeList packetTree;
  private System.Windows.Forms.ContextMenuStrip packetMenu;
  private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
  private telvevik.controls.MxProgressBar progressBar;
  private NTreeListNode currentServiceNode;
  private NFillInfo greenFill;
  private NFillInfo pinkFill;
  private System.Threading.Thread parseThread;
  private System.EventHandler activatedHandler;
  private System.EventHandler deactivatedHandler;
  private System.Windows.Forms.KeyEventHandler keyUpHandler;
  private System.Drawing.Color greenColor = System.Drawing.Color.Green;
  private System.Drawing.Color redColor = System.Drawing.Color.Red;

  public PacketViewerControl() {
    this.InitializeComponent();
    this.pinkFill = new NFillInfo();
    this.pinkFill.Gradient1 = System.Drawing.Color.LightPink;
    this.pinkFill.Gradient2 = System.Drawing.Color.LightPink;
    this.pinkFill.GradientAngle = 0f;
    this.greenFill = new NFillInfo();
    this.greenFill.Gradient1 = System.Drawing.Color.LightGreen;
    this.greenFill.Gradient2 = System.Drawing.Color.LightGreen;
    this.greenFill.GradientAngle = 0f;
  }

  protected override void Dispose(bool disposing) {
    if (disposing && this.components != null) {
      this.components.Dispose();
    }

    base.Dispose(disposing);
  }

  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    NTreeListColumn nodeColumn = new NTreeListColumn();
    NTreeListColumn keyColumn = new NTreeListColumn();
    NTreeListColumn valueColumn = new NTreeListColumn();
    this.tabControl = new NTabControl();
    this.inputPage = new NTabPage();
    this.inputTextBox = new NTextBox();
    this.packetsPage = new NTabPage();
    this.packetTree = new NTreeList();
    this.logPage = new NTabPage();
    this.logTextBox = new System.Windows.Forms.RichTextBox();
    this.packetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
    this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
    this.progressBar = new telvevik.controls.MxProgressBar();
    this.tabControl.SuspendLayout();
    this.inputPage.SuspendLayout();
    this.packetsPage.SuspendLayout();
    this.logPage.SuspendLayout();
    this.packetMenu.SuspendLayout();
    this.SuspendLayout();
    this.tabControl.Controls.Add(this.inputPage);
    this.tabControl.Controls.Add(this.packetsPage);
    this.tabControl.Controls.Add(this.logPage);
    this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tabControl.Location = new System.Drawing.Point(0, 0);
    this.tabControl.Name = ResourceStringLoader.GetString(-1425430432);
    this.tabControl.Padding = new System.Windows.Forms.Padding(4, 29, 4, 4);
    this.tabControl.Selectable = true;
    this.tabControl.SelectedIndex = 0;
    this.tabControl.Size = new System.Drawing.Size(488, 355);
    this.tabControl.TabIndex = 1;
    this.inputPage.Controls.Add(this.inputTextBox);
    this.inputPage.Location = new System.Drawing.Point(4, 29);
    this.inputPage.Name = ResourceStringLoader.GetString(-1425430423);
    this.inputPage.Size = new System.Drawing.Size(480, 322);
    this.inputPage.TabIndex = 3;
    this.inputPage.Text = ResourceStringLoader.GetString(-1425430409);
    this.inputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
    this.inputTextBox.Location = new System.Drawing.Point(0, 0);
    this.inputTextBox.MaxLength = 1048576;
    this.inputTextBox.Multiline = true;
    this.inputTextBox.Name = ResourceStringLoader.GetString(-1425430461);
    this.inputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
    this.inputTextBox.Size = new System.Drawing.Size(480, 322);
    this.inputTextBox.TabIndex = 0;
    this.inputTextBox.TextChanged += new System.EventHandler(this.InputTextBox_TextChanged);
    this.inputTextBox.Leave += new System.EventHandler(this.InputTextBox_Leave);
    this.inputTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.InputTextBox_KeyUp);
    this.inputTextBox.Enter += new System.EventHandler(this.InputTextBox_Enter);
    this.packetsPage.Controls.Add(this.packetTree);
    this.packetsPage.Location = new System.Drawing.Point(4, 29);
    this.packetsPage.Name = ResourceStringLoader.GetString(-1425430447);
    this.packetsPage.Size = new System.Drawing.Size(480, 346);
    this.packetsPage.TabIndex = 1;
    this.packetsPage.Text = ResourceStringLoader.GetString(-1425430494);
    nodeColumn.Header.Name = (string)null;
    nodeColumn.Header.Text = ResourceStringLoader.GetString(-1425430478);
    nodeColumn.Width = 30;
    keyColumn.Header.Name = (string)null;
    keyColumn.Header.Text = ResourceStringLoader.GetString(-1425430528);
    keyColumn.Width = 20;
    valueColumn.Header.Name = (string)null;
    valueColumn.Header.Text = ResourceStringLoader.GetString(-1425430518);
    this.packetTree.Columns.AddRange(new NTreeListColumn[] {
      nodeColumn,
      keyColumn,
      valueColumn});
    this.packetTree.Dock = System.Windows.Forms.DockStyle.Fill;
    this.packetTree.EnableItemEdit = true;
    this.packetTree.Location = new System.Drawing.Point(0, 0);
    this.packetTree.Name = ResourceStringLoader.GetString(-1425430506);
    this.packetTree.SelectionMode = ItemSelectionMode.Multiple;
    this.packetTree.Size = new System.Drawing.Size(480, 346);
    this.packetTree.TabIndex = 0;
    this.packetTree.Text = ResourceStringLoader.GetString(-1425430045);
    this.packetTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PacketTree_MouseClick);
    this.logPage.Controls.Add(this.logTextBox);
    this.logPage.Location = new System.Drawing.Point(4, 29);
    this.logPage.Name = ResourceStringLoader.GetString(-1425430028);
    this.logPage.Size = new System.Drawing.Size(480, 346);
    this.logPage.TabIndex = 2;
    this.logPage.Text = ResourceStringLoader.GetString(-1425430075);
    this.logTextBox.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
    this.logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
    this.logTextBox.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
    this.logTextBox.Location = new System.Drawing.Point(0, 0);
    this.logTextBox.Name = ResourceStringLoader.GetString(-1425449649);
    this.logTextBox.ReadOnly = true;
    this.logTextBox.Size = new System.Drawing.Size(480, 346);
    this.logTextBox.TabIndex = 1;
    this.logTextBox.Text = "";
    this.packetMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.copyMenuItem});
    this.packetMenu.Name = ResourceStringLoader.GetString(-1425430059);
    this.packetMenu.Size = new System.Drawing.Size(135, 26);
    this.copyMenuItem.Name = ResourceStringLoader.GetString(-1425430109);
    this.copyMenuItem.Size = new System.Drawing.Size(134, 22);
    this.copyMenuItem.Text = ResourceStringLoader.GetString(-1425430095);
    this.copyMenuItem.Click += new System.EventHandler(this.CopyMenuItem_Click);
    this.progressBar.AutoScrollMargin = new System.Drawing.Size(0, 0);
    this.progressBar.AutoScrollMinSize = new System.Drawing.Size(0, 0);
    this.progressBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this.progressBar.CausesValidation = false;
    this.progressBar.DisplayText = null;
    this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.progressBar.HighlightColor = System.Drawing.Color.White;
    this.progressBar.Location = new System.Drawing.Point(0, 355);
    this.progressBar.MarqueueColor1 = System.Drawing.Color.Transparent;
    this.progressBar.MarqueueColor2 = System.Drawing.Color.FromArgb((int)((byte)41), (int)((byte)210), (int)((byte)44));
    this.progressBar.Maximum = 100L;
    this.progressBar.Minimum = 0L;
    this.progressBar.Name = ResourceStringLoader.GetString(-1425430142);
    this.progressBar.ReduceSpeedAt = 20;
    this.progressBar.Size = new System.Drawing.Size(488, 24);
    this.progressBar.Style = telvevik.controls.progressbar.ProgressStyle.Blocks;
    this.progressBar.TabIndex = -1;
    this.progressBar.TabStop = false;
    this.progressBar.TotalMaximum = 100L;
    this.progressBar.TotalMinimum = 0L;
    this.progressBar.TotalValue = 0L;
    this.progressBar.TrailLength = 25;
    this.progressBar.Value = 0L;
    this.progressBar.Visible = false;
    this.progressBar.VistaColor1 = System.Drawing.Color.FromArgb((int)((byte)0), (int)((byte)211), (int)((byte)40));
    this.progressBar.VistaColor2 = System.Drawing.Color.FromArgb((int)((byte)0), (int)((byte)211), (int)((byte)40));
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.tabControl);
    this.Controls.Add(this.progressBar);
    this.Name = ResourceStringLoader.GetString(-1425430131);
    this.Size = new System.Drawing.Size(488, 379);
    this.tabControl.ResumeLayout(false);
    this.inputPage.ResumeLayout(false);
    this.packetsPage.ResumeLayout(false);
    this.logPage.ResumeLayout(false);
    this.packetMenu.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  public bool IsInputPageVisible() {
    return this.inputPage.Visible;
  }

  public void SetInputPageVisible(bool visible) {
    this.inputPage.Visible = visible;
  }

  private void InputTextBox_TextChanged(object sender, System.EventArgs e) {
    if (this.parseThread != null) {
      this.parseThread.Abort();
    }

    this.ParseText(this.inputTextBox.Text);
  }

  private void ParseTextWorker(object text) {
    this.ParseText(text.ToString());
  }

  public void ClearTree() {
    if (this.InvokeRequired) {
      this.Invoke((System.Delegate)(new telvevik.EmptyDelegate(this.ClearTree)));
      return;
    }

    this.packetTree.Nodes.Clear();
  }

  private void AddServiceNode(string service) {
    if (this.InvokeRequired) {
      this.Invoke((System.Delegate)(new telvevik.StringDelegate(this.AddServiceNode)), new object[] {
          service});
    } else {
      NTreeListNode node = new NTreeListNode();
      node.Text = service;
      this.packetTree.Nodes.Add((NTreeNode)node);
      this.currentServiceNode = node;
    }
  }

  private void AddFieldNode(int key, string value, bool highlight) {
    if (this.InvokeRequired) {
      this.Invoke((System.Delegate)(new PacketViewerControl.PacketRowHandler(this.AddFieldNode)), new object[] {
          key,
          value,
          highlight});
    } else {
      NTreeListNode node = new NTreeListNode();
      this.currentServiceNode.Nodes.Add((NTreeNode)node);
      NTreeListNodeStringSubItem keyItem = new NTreeListNodeStringSubItem();
      keyItem.Text = key.ToString();
      keyItem.FillInfo = highlight ? this.greenFill : this.pinkFill;
      ((NTreeListNodeSubItem)keyItem).Column = this.packetTree.Columns[1];
      NTreeListNodeStringSubItem valueItem = new NTreeListNodeStringSubItem();
      valueItem.Text = value;
      valueItem.FillInfo = ((NTreeListNodeSubItem)keyItem).FillInfo;
      ((NTreeListNodeSubItem)valueItem).Column = this.packetTree.Columns[2];
      node.SubItems.AddRange(new NTreeListNodeSubItem[] {
          keyItem,
          valueItem});
    }
  }

  private void SetProgressMaximum(int maximum) {
    if (this.InvokeRequired) {
      this.Invoke((System.Delegate)(new telvevik.IntegerDelegate(this.SetProgressMaximum)), new object[] {
          maximum});
    } else {
      this.progressBar.Maximum = (long)maximum;
    }
  }

  private void SetProgressValue(int value) {
    if (this.InvokeRequired) {
      this.Invoke((System.Delegate)(new telvevik.IntegerDelegate(this.SetProgressValue)), new object[] {
          value});
    } else {
      this.progressBar.Value = (long)value;
    }
  }

  private void SetProgressVisible(bool visible) {
    if (this.InvokeRequired) {
      this.Invoke((System.Delegate)(new telvevik.BooleanDelegate(this.SetProgressVisible)), new object[] {
          visible});
    } else {
      this.progressBar.Visible = visible;
    }
  }

  private void ParseText(string text) {
    telvevik.pikabot.PacketParser parser = new telvevik.pikabot.PacketParser(new telvevik.pikabot.PacketParser.ParserCallbackDelegate(this.OnPacketParsed));
    this.ClearTree();

    try {
      string[] blocks = telvevik.Core.Split(text, ResourceStringLoader.GetString(-1425430117));
      int index = 0;
      this.SetProgressVisible(true);

      foreach (string block in blocks) {
        string header = telvevik.Core.Extract(block, ResourceStringLoader.GetString(-1425430172), ResourceStringLoader.GetString(-1425430156));
        if (!(header == string.Empty)) {
          string[] headerParts = telvevik.Core.Split(header, ResourceStringLoader.GetString(-1425430148));
          int packetFlag = int.Parse(headerParts[0]);
          int.Parse(headerParts[1]);
          string packetText = string.Empty;
          string[] lines = telvevik.Core.Split(block, ResourceStringLoader.GetString(-1425430204));
          int lineCount = 0;
          this.SetProgressMaximum(lines.Length);

          foreach (string line in lines) {
            string hex = telvevik.Core.Split(line, ResourceStringLoader.GetString(-1425430196))[1];
            int code = telvevik.Core.HexToInt32(hex);
            char character = telvevik.Core.ToChar(code);
            packetText = packetText + character;
            ++lineCount;
            this.SetProgressValue(lineCount);
          }

          parser.ParsePackets(packetText, new object[] {
            packetFlag == 0});
          System.Console.WriteLine(index + ResourceStringLoader.GetString(-1425458726) + blocks.Length);
          ++index;
        }
      }

      this.SetProgressVisible(false);
    } catch (System.Exception ex) {
      System.Console.WriteLine(ex.ToString());
      this.SetProgressVisible(false);
    }
  }

  private void OnPacketParsed(string packet, object[] state) {
    bool highlight = (bool)state[0];
    this.AddPackets(packet, highlight);
  }

  public void AddPackets(string packet, bool highlight) {
    telvevik.pikabot.YahooPacketData data = new telvevik.pikabot.YahooPacketData(packet);
    this.AddServiceNode(data.Service);

    foreach (int key in data.HashValue.Keys) {
      string value = data.GetValue(key);
      this.AddFieldNode(key, value, highlight);
    }
  }

  private void CopyMenuItem_Click(object sender, System.EventArgs e) {
    try {
      if (this.packetTree.SelectedNodes.Length > 0) {
        NTreeListNode node = (NTreeListNode)this.packetTree.SelectedNodes[0];
        NTreeListNodeStringSubItem valueItem = (NTreeListNodeStringSubItem)node.SubItems[1];
        System.Windows.Forms.Clipboard.SetText(valueItem.Text);
      }
    } catch (System.Exception) {
    }
  }

  private void PacketTree_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
    if (e.Button == System.Windows.Forms.MouseButtons.Right) {
      this.packetMenu.Show((System.Windows.Forms.Control)this.packetTree, e.Location);
    }
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void AddActivated(System.EventHandler handler) {
    this.activatedHandler += handler;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void RemoveActivated(System.EventHandler handler) {
    this.activatedHandler -= handler;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void AddDeactivated(System.EventHandler handler) {
    this.deactivatedHandler += handler;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void RemoveDeactivated(System.EventHandler handler) {
    this.deactivatedHandler -= handler;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void AddKeyUp(System.Windows.Forms.KeyEventHandler handler) {
    this.keyUpHandler += handler;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  public void RemoveKeyUp(System.Windows.Forms.KeyEventHandler handler) {
    this.keyUpHandler -= handler;
  }

  private void InputTextBox_Enter(object sender, System.EventArgs e) {
    if (this.activatedHandler != null) {
      this.activatedHandler(sender, e);
    }
  }

  private void InputTextBox_Leave(object sender, System.EventArgs e) {
    if (this.deactivatedHandler != null) {
      this.deactivatedHandler(sender, e);
    }
  }

  private void InputTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
    if (this.keyUpHandler != null) {
      this.keyUpHandler(this, e);
    }
  }

  private delegate void PacketRowHandler(int key, string value, bool highlight);
}
