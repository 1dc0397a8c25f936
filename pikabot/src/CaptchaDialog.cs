/*
 * Shows the bot's verification image above a code box with submit and leave buttons, and reports
 * the outcome through two callback lists that callers join with the add and remove methods.
 * Submitting stores the typed code on the bot, then calls the submit handlers. Leaving makes the
 * bot leave the room, then calls the leave handlers. Each handler is given this panel, and
 * clicking the image starts a process for the stored address.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Nevron.UI.WinForm.Controls;
using telvevik.pikabot;


public sealed class CaptchaDialog : UserControl {
    private IContainer components;
    private PictureBox pb;
    private NButton btn_Cancel;
    private NButton btn_OK;
    private NTextBox tb_captcha;
    private Label lb_captcha;
    /// <summary>
    /// Passed to Process.Start when the image is clicked; it is kept apart from the image location
    /// loaded into pb.
    /// </summary>
    private string captchaUrl;
    private CaptchaCallback CaptchaOK;
    private CaptchaCallback CaptchaCancelled;
    public YahooBot Bot;

    public CaptchaDialog(YahooBot bot, string imageLocation, string captchaUrl) {
        this.InitializeComponent();
        this.Bot = bot;
        this.pb.ImageLocation = imageLocation;
        this.lb_captcha.Text = ResourceStringLoader.GetString(-1425452673) + this.Bot.Username;
        this.captchaUrl = captchaUrl;
        this.pb.Cursor = Cursors.Hand;
    }

    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CaptchaDialog));
        this.pb = new PictureBox();
        this.btn_OK = new NButton();
        this.btn_Cancel = new NButton();
        this.tb_captcha = new NTextBox();
        this.lb_captcha = new Label();
        ((ISupportInitialize)(this.pb)).BeginInit();
        this.SuspendLayout();
        // 
        // pb
        // 
        this.pb.BorderStyle = BorderStyle.FixedSingle;
        this.pb.Dock = DockStyle.Top;
        this.pb.Location = new Point(10, 0x18);
        this.pb.Name = ResourceStringLoader.GetString(-1425453021);
        this.pb.Size = new Size(0xdb, 0x47);
        this.pb.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pb.TabIndex = 1;
        this.pb.TabStop = false;
        this.pb.Click += new EventHandler(this.pb_Click);
        // 
        // btn_OK
        // 
        this.btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btn_OK.BackgroundImage = ((Image)(resources.GetObject(ResourceStringLoader.GetString(-1425452560))));
        this.btn_OK.BackgroundImageLayout = ImageLayout.Stretch;
        this.btn_OK.DialogResult = DialogResult.OK;
        this.btn_OK.Enabled = false;
        this.btn_OK.Location = new Point(0x49, 0x67);
        this.btn_OK.Name = ResourceStringLoader.GetString(-1425452590);
        this.btn_OK.Size = new Size(0x4b, 20);
        this.btn_OK.TabIndex = 5;
        this.btn_OK.Text = ResourceStringLoader.GetString(-1425452636);
        this.btn_OK.UseVisualStyleBackColor = true;
        this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btn_Cancel.BackgroundImage = ((Image)(resources.GetObject(ResourceStringLoader.GetString(-1425453005))));
        this.btn_Cancel.BackgroundImageLayout = ImageLayout.Stretch;
        this.btn_Cancel.DialogResult = DialogResult.Cancel;
        this.btn_Cancel.Location = new Point(0x9a, 0x67);
        this.btn_Cancel.Name = ResourceStringLoader.GetString(-1425453037);
        this.btn_Cancel.Size = new Size(0x4b, 20);
        this.btn_Cancel.TabIndex = 6;
        this.btn_Cancel.Text = ResourceStringLoader.GetString(-1425452573);
        this.btn_Cancel.UseVisualStyleBackColor = true;
        this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
        // 
        // tb_captcha
        // 
        this.tb_captcha.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tb_captcha.Location = new Point(10, 0x67);
        this.tb_captcha.Name = ResourceStringLoader.GetString(-1425452620);
        this.tb_captcha.Size = new Size(0x39, 0x12);
        this.tb_captcha.TabIndex = 4;
        this.tb_captcha.TextChanged += new EventHandler(this.tb_captcha_TextChanged);
        this.tb_captcha.KeyUp += new KeyEventHandler(this.tb_captcha_KeyUp);
        // 
        // lb_captcha
        // 
        this.lb_captcha.Dock = DockStyle.Top;
        this.lb_captcha.Font = new Font(ResourceStringLoader.GetString(-1425467698), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.lb_captcha.Location = new Point(10, 0);
        this.lb_captcha.Name = ResourceStringLoader.GetString(-1425452668);
        this.lb_captcha.Size = new Size(0xdb, 0x18);
        this.lb_captcha.TabIndex = 7;
        this.lb_captcha.Text = ResourceStringLoader.GetString(-1425452654);
        this.lb_captcha.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // CaptchaDialog
        // 
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.btn_OK);
        this.Controls.Add(this.tb_captcha);
        this.Controls.Add(this.pb);
        this.Controls.Add(this.lb_captcha);
        this.Name = ResourceStringLoader.GetString(-1425452690);
        this.Padding = new Padding(10, 0, 10, 10);
        this.Size = new Size(0xef, 130);
        ((ISupportInitialize)(this.pb)).EndInit();
        this.ResumeLayout(false);
    }
    
    protected override void Dispose(bool disposing) {
        if ((disposing && (this.components != null))) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Synchronized locks on this instance, so concurrent add and remove calls on one panel cannot
    /// lose a handler while the delegate list is rebuilt.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSubmittedHandler(CaptchaCallback value) {
        this.CaptchaOK = ((CaptchaCallback)(System.Delegate.Combine(this.CaptchaOK, value)));
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSubmittedHandler(CaptchaCallback value) {
        this.CaptchaOK = ((CaptchaCallback)(System.Delegate.Remove(this.CaptchaOK, value)));
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddLeaveHandler(CaptchaCallback value) {
        this.CaptchaCancelled = ((CaptchaCallback)(System.Delegate.Combine(this.CaptchaCancelled, value)));
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveLeaveHandler(CaptchaCallback value) {
        this.CaptchaCancelled = ((CaptchaCallback)(System.Delegate.Remove(this.CaptchaCancelled, value)));
    }
    
    private void tb_captcha_TextChanged(object sender, EventArgs e) {
        // Any non-empty text enables OK, so one character is enough; clearing the box disables it
        // again.
        this.btn_OK.Enabled = (this.tb_captcha.Text != string.Empty);
    }
    
    private void btn_Cancel_Click(object sender, EventArgs e) {
        // LeaveRoom runs before the leave handlers are called.
        this.Bot.LeaveRoom();
        if ((this.CaptchaCancelled != null)) {
            this.CaptchaCancelled(this);
        }
    }
    
    private void btn_OK_Click(object sender, EventArgs e) {
        // The code is stored before the submit handlers run, so they can read Bot.CaptchaCode.
        this.Bot.CaptchaCode = this.tb_captcha.Text;
        if ((this.CaptchaOK != null)) {
            this.CaptchaOK(this);
        }
    }
    
    private void tb_captcha_KeyUp(object sender, KeyEventArgs e) {
        // Enter and Escape call the button handlers directly, so the keyboard does the same work
        // as clicking; Enter only while OK can be clicked.
        if ((e.KeyCode == Keys.Return) && this.btn_OK.Enabled) {
            this.btn_OK_Click(sender, e);
        }
        else {
            if ((e.KeyCode == Keys.Escape)) {
                this.btn_Cancel_Click(sender, e);
            }
        }
    }

    private void pb_Click(object sender, EventArgs e) {
        Process.Start(this.captchaUrl);
    }

    public delegate void CaptchaCallback(CaptchaDialog sender);
}
