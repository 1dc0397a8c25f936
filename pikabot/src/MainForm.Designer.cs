using telvevik.controls.progressbar;

public sealed partial class MainForm : global::Nevron.UI.WinForm.Controls.NForm
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.notyIcon = new System.Windows.Forms.NotifyIcon(components);
        this.popupNotify = new Nevron.UI.WinForm.Controls.NPopupNotify();
        this.cmdArchivo = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdNuevo = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAbrir = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdGuardar = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdGuardarComo = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdSalir = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdEditar = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdDeshacer = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRehacer = new Nevron.UI.WinForm.Controls.NCommand();
        this.Cut = new Nevron.UI.WinForm.Controls.NCommand();
        this.Copy = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdPaste = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdSelectAll = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdInverterSelec = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdBuscar = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdVer = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowResponsesTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowConditionsPage = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowEffectsPage = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowVariablesPage = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowTriggersPage = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowBotsPage = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowBotGroupsPage = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowCodeTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowEffectsTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowVariablesTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowBotsTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowBotGroupsTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowLogTab = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdSettings = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdStartupOption = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdViewOptions = new Nevron.UI.WinForm.Controls.NCommand();
        this.highlightingCommand = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdHerramientas = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAdd = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRemove = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdCopyItem = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRename = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRefresh = new Nevron.UI.WinForm.Controls.NCommand();
        this.EditCommand = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdProperties = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRun = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRunEngine = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdPause = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdStop = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdRestart = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAction1 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAction2 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAction3 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAction4 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAction5 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdLoad = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdLoadResponses = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdReloadResponses = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdTools = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdShowLog = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdImport = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAyuda = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdHelpContents = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdUpdates = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdCheckUpdates = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdUpdateWebsite = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdSupport = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdLinks = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdLink1 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdLink2 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdLink3 = new Nevron.UI.WinForm.Controls.NCommand();
        this.cmdAcercaDe = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbNew = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbOpen = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbSave = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbCut = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbCopy = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbPaste = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbUndo = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbRedo = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbAdd = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbRemove = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbCopyItem = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbRename = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbRefresh = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbRunEngine = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbPause = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbStop = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbRestart = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbAction1 = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbAction2 = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbAction3 = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbAction4 = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbAction5 = new Nevron.UI.WinForm.Controls.NCommand();
        this.tbHelp = new Nevron.UI.WinForm.Controls.NCommand();
        this.lblStatus = new Nevron.UI.WinForm.Controls.NStatusBar();
        this.ProgressBar1 = new telvevik.controls.MxProgressBar();
        this.StatusPanel = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
        this.statusPanelSecond = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
        this.statusPanelFirst = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
        this.sbpProgBar = new Nevron.UI.WinForm.Controls.NStatusBarPanel();
        this.MainTabs = new Nevron.UI.WinForm.Controls.NTabControl();
        this.ResponsesTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
        this.ListSplitContainer = new System.Windows.Forms.SplitContainer();
        this.ResponseList = new Nevron.UI.WinForm.Controls.NListBox();
        this.Panel2 = new System.Windows.Forms.Panel();
        this.Panel1 = new System.Windows.Forms.Panel();
        this.MoveDownButton = new Nevron.UI.WinForm.Controls.NButton();
        this.MoveUpButton = new Nevron.UI.WinForm.Controls.NButton();
        this.MoveToBottomButton = new Nevron.UI.WinForm.Controls.NButton();
        this.MoveToTopButton = new Nevron.UI.WinForm.Controls.NButton();
        this.NGroupBox1 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.txtLog = new Nevron.UI.WinForm.Controls.NTextBox();
        this.MainTabControl = new Nevron.UI.WinForm.Controls.NTabControl();
        this.ConditionsPage = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NGroupBoxEx1 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.ConditionsView = new ConditionEditor();
        this.EffectsPage = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NGroupBoxEx3 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.EffectsView = new BotListControl();
        this.VariablesTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NGroupBoxEx4 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.VariablesView = new VariableEditor();
        this.TriggersTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NGroupBoxEx2 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.TriggersView = new ConditionOwner();
        this.BotsTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NGroupBoxEx5 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.leftPanel = new Nevron.UI.WinForm.Controls.NUIPanel();
        this.BotsView = new NameEditor();
        this.BotGroupsPage = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NGroupBoxEx6 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
        this.rightPanel = new Nevron.UI.WinForm.Controls.NUIPanel();
        this.BotGroupsView = new BotMembershipEditor();
        this.StatusLabel = new System.Windows.Forms.Label();
        this.CodeTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.ResponseSplitContainer = new System.Windows.Forms.SplitContainer();
        this.ScriptEditor = new UndoRichTextEditor();
        this.ErrorListView = new Nevron.UI.WinForm.Controls.NListView();
        this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderType = new System.Windows.Forms.ColumnHeader();
        this.columnHeaderLoadSync = new System.Windows.Forms.ColumnHeader();
        this.logTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.txtDebugger = new Nevron.UI.WinForm.Controls.NTextBox();
        this.BotGroupsTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.effectsTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.variablesTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.botsTab = new Nevron.UI.WinForm.Controls.NTabPage();
        this.NTabPage12 = new Nevron.UI.WinForm.Controls.NTabPage();
        this.ucHttpDebug = new SplitChatView();
        this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
        this.refreshTimer = new System.Windows.Forms.Timer(components);
        this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.dlgAbrir = new System.Windows.Forms.OpenFileDialog();
        this.importFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.pnlMain = new System.Windows.Forms.Panel();
        this.lblMain = new System.Windows.Forms.Label();
        this.botWorker = new System.ComponentModel.BackgroundWorker();
        this.commandBarsManager1 = new Nevron.UI.WinForm.Controls.NCommandBarsManager(components);
        this.mainMenu = new Nevron.UI.WinForm.Controls.NMenuBar();
        this.MainToolbar = new Nevron.UI.WinForm.Controls.NDockingToolbar();
        this.lblStatus.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.StatusPanel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusPanelSecond)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusPanelFirst)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbpProgBar)).BeginInit();
        this.MainTabs.SuspendLayout();
        this.ResponsesTab.SuspendLayout();
        this.MainSplitContainer.Panel1.SuspendLayout();
        this.MainSplitContainer.Panel2.SuspendLayout();
        this.MainSplitContainer.SuspendLayout();
        this.ListSplitContainer.Panel1.SuspendLayout();
        this.ListSplitContainer.Panel2.SuspendLayout();
        this.ListSplitContainer.SuspendLayout();
        this.Panel2.SuspendLayout();
        this.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBox1)).BeginInit();
        this.NGroupBox1.SuspendLayout();
        this.MainTabControl.SuspendLayout();
        this.ConditionsPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx1)).BeginInit();
        this.NGroupBoxEx1.SuspendLayout();
        this.EffectsPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx3)).BeginInit();
        this.NGroupBoxEx3.SuspendLayout();
        this.VariablesTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx4)).BeginInit();
        this.NGroupBoxEx4.SuspendLayout();
        this.TriggersTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx2)).BeginInit();
        this.NGroupBoxEx2.SuspendLayout();
        this.BotsTab.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx5)).BeginInit();
        this.NGroupBoxEx5.SuspendLayout();
        this.leftPanel.SuspendLayout();
        this.BotGroupsPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx6)).BeginInit();
        this.NGroupBoxEx6.SuspendLayout();
        this.rightPanel.SuspendLayout();
        this.CodeTab.SuspendLayout();
        this.ResponseSplitContainer.Panel1.SuspendLayout();
        this.ResponseSplitContainer.Panel2.SuspendLayout();
        this.ResponseSplitContainer.SuspendLayout();
        this.logTab.SuspendLayout();
        this.NTabPage12.SuspendLayout();
        this.pnlMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.commandBarsManager1)).BeginInit();
        this.SuspendLayout();
        // 
        // notyIcon
        // 
        this.notyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStringLoader.GetString(-1425465431))));
        this.notyIcon.Text = ResourceStringLoader.GetString(-1425465413);
        this.notyIcon.Visible = true;
        // 
        // popupNotify
        // 
        this.popupNotify.Caption.ButtonsAlign = global::System.Drawing.ContentAlignment.MiddleRight;
        this.popupNotify.Caption.ButtonSize = new global::Nevron.GraphicsCore.NSize(15, 15);
        this.popupNotify.Caption.ButtonsMargins = new global::Nevron.UI.NPadding(0, 0, 0, 0);
        this.popupNotify.Caption.ButtonSpacing = 1;
        this.popupNotify.Caption.CaptionStyle = global::Nevron.UI.CaptionStyle.StyleX3;
        ((Nevron.UI.NBoundableElement)(this.popupNotify.Caption.Content)).AutoSizeMask = global::Nevron.UI.AutoSizeMask.None;
        ((Nevron.UI.NKeyboardInputElement)(this.popupNotify.Caption.Content)).KeyboardInputEnabled = false;
        ((Nevron.UI.NMouseInputElement)(this.popupNotify.Caption.Content)).MouseInputEnabled = false;
        ((Nevron.UI.NThemableElement)(this.popupNotify.Caption.Content)).Style.TextFillStyle = new global::Nevron.GraphicsCore.NColorFillStyle(new global::Nevron.GraphicsCore.NArgbColor(System.Byte.MaxValue, System.Byte.MaxValue, System.Byte.MaxValue, System.Byte.MaxValue));
        this.popupNotify.Caption.Content.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
        this.popupNotify.Caption.Content.TreatAsOneEntity = false;
        this.popupNotify.Caption.DefaultItemStyle = global::Nevron.UI.ItemStyle.Caption;
        this.popupNotify.Caption.ItemLayout = global::Nevron.UI.ToolStrips.ItemLayout.FitToContainer;
        this.popupNotify.Caption.ItemSize = new global::Nevron.GraphicsCore.NSize(0, 0);
        ((Nevron.UI.NUIElement)(this.popupNotify.Content)).Padding = new global::Nevron.UI.NPadding(4);
        this.popupNotify.ShapeTransparentColor = global::System.Drawing.Color.Empty;
        // 
        // cmdArchivo
        // 
        this.cmdArchivo.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdNuevo,
            this.cmdAbrir,
            this.cmdGuardar,
            this.cmdGuardarComo,
            this.cmdSalir});
        this.cmdArchivo.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdArchivo.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdArchivo.Properties.Text = ResourceStringLoader.GetString(-1425465462);
        // 
        // cmdNuevo
        // 
        this.cmdNuevo.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdNuevo.Properties.ImageInfo.Image = ImageResources.NewIcon();
        this.cmdNuevo.Properties.ImageShadow = true;
        this.cmdNuevo.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.N, System.Windows.Forms.Keys.Control);
        this.cmdNuevo.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdNuevo.Properties.Text = ResourceStringLoader.GetString(-1425465450);
        this.cmdNuevo.Properties.TooltipText = ResourceStringLoader.GetString(-1425465503);
        this.cmdNuevo.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.NewResponseFile);
        this.cmdNuevo.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdNuevo.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAbrir
        // 
        this.cmdAbrir.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAbrir.Properties.ImageInfo.Image = ImageResources.OpenIcon();
        this.cmdAbrir.Properties.ImageShadow = true;
        this.cmdAbrir.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control);
        this.cmdAbrir.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAbrir.Properties.Text = ResourceStringLoader.GetString(-1425465533);
        this.cmdAbrir.Properties.TooltipText = ResourceStringLoader.GetString(-1425465521);
        this.cmdAbrir.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdAbrir_Click);
        this.cmdAbrir.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAbrir.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdGuardar
        // 
        this.cmdGuardar.Enabled = false;
        this.cmdGuardar.Properties.BeginGroup = true;
        this.cmdGuardar.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdGuardar.Properties.ImageInfo.Image = ImageResources.SaveIcon();
        this.cmdGuardar.Properties.ImageShadow = true;
        this.cmdGuardar.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.S, System.Windows.Forms.Keys.Control);
        this.cmdGuardar.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdGuardar.Properties.Text = ResourceStringLoader.GetString(-1425465547);
        this.cmdGuardar.Properties.TooltipText = ResourceStringLoader.GetString(-1425465599);
        this.cmdGuardar.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.SaveResponseFile);
        this.cmdGuardar.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdGuardar.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdGuardarComo
        // 
        this.cmdGuardarComo.Enabled = false;
        this.cmdGuardarComo.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdGuardarComo.Properties.Text = ResourceStringLoader.GetString(-1425467165);
        this.cmdGuardarComo.Properties.TooltipText = ResourceStringLoader.GetString(-1425467150);
        this.cmdGuardarComo.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdGuardarProyectoComo_Click);
        this.cmdGuardarComo.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdGuardarComo.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdSalir
        // 
        this.cmdSalir.Properties.BeginGroup = true;
        this.cmdSalir.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.Alt);
        this.cmdSalir.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdSalir.Properties.Text = ResourceStringLoader.GetString(-1425467230);
        this.cmdSalir.Properties.TooltipText = ResourceStringLoader.GetString(-1425467218);
        this.cmdSalir.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdSalir_Click);
        this.cmdSalir.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdSalir.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdEditar
        // 
        this.cmdEditar.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdDeshacer,
            this.cmdRehacer,
            this.Cut,
            this.Copy,
            this.cmdPaste,
            this.cmdSelectAll,
            this.cmdInverterSelec,
            this.cmdBuscar});
        this.cmdEditar.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdEditar.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdEditar.Properties.Text = ResourceStringLoader.GetString(-1425467261);
        // 
        // cmdDeshacer
        // 
        this.cmdDeshacer.Enabled = false;
        this.cmdDeshacer.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdDeshacer.Properties.ImageInfo.Image = ImageResources.UndoIcon();
        this.cmdDeshacer.Properties.ImageShadow = true;
        this.cmdDeshacer.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control);
        this.cmdDeshacer.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdDeshacer.Properties.Text = ResourceStringLoader.GetString(-1425467249);
        this.cmdDeshacer.Properties.TooltipText = ResourceStringLoader.GetString(-1425467237);
        this.cmdDeshacer.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdDeshacer_Click);
        this.cmdDeshacer.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdDeshacer.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdRehacer
        // 
        this.cmdRehacer.Enabled = false;
        this.cmdRehacer.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdRehacer.Properties.ImageInfo.Image = ImageResources.RedoIcon();
        this.cmdRehacer.Properties.ImageShadow = true;
        this.cmdRehacer.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control);
        this.cmdRehacer.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdRehacer.Properties.Text = ResourceStringLoader.GetString(-1425467270);
        this.cmdRehacer.Properties.TooltipText = ResourceStringLoader.GetString(-1425467322);
        this.cmdRehacer.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdRehacer_Click);
        this.cmdRehacer.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdRehacer.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // Cut
        // 
        this.Cut.Enabled = false;
        this.Cut.Properties.BeginGroup = true;
        this.Cut.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.Cut.Properties.ImageInfo.Image = ImageResources.CutIcon();
        this.Cut.Properties.ImageShadow = true;
        this.Cut.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control);
        this.Cut.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.Cut.Properties.Text = ResourceStringLoader.GetString(-1425467355);
        this.Cut.Properties.TooltipText = ResourceStringLoader.GetString(-1425467344);
        this.Cut.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.Cut_Click);
        this.Cut.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.Cut.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // Copy
        // 
        this.Copy.Enabled = false;
        this.Copy.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.Copy.Properties.ImageInfo.Image = ImageResources.CopyIcon();
        this.Copy.Properties.ImageShadow = true;
        this.Copy.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control);
        this.Copy.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.Copy.Properties.Text = ResourceStringLoader.GetString(-1425467378);
        this.Copy.Properties.TooltipText = ResourceStringLoader.GetString(-1425467366);
        this.Copy.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.Copy_Click);
        this.Copy.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.Copy.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdPaste
        // 
        this.cmdPaste.Enabled = false;
        this.cmdPaste.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdPaste.Properties.ImageInfo.Image = ImageResources.PasteIcon();
        this.cmdPaste.Properties.ImageShadow = true;
        this.cmdPaste.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control);
        this.cmdPaste.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdPaste.Properties.Text = ResourceStringLoader.GetString(-1425466886);
        this.cmdPaste.Properties.TooltipText = ResourceStringLoader.GetString(-1425466937);
        this.cmdPaste.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdPaste_Click);
        this.cmdPaste.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdPaste.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdSelectAll
        // 
        this.cmdSelectAll.Enabled = false;
        this.cmdSelectAll.Properties.BeginGroup = true;
        this.cmdSelectAll.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.Control);
        this.cmdSelectAll.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdSelectAll.Properties.Text = ResourceStringLoader.GetString(-1425466963);
        this.cmdSelectAll.Properties.TooltipText = ResourceStringLoader.GetString(-1425466945);
        this.cmdSelectAll.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdSelectAll_Click);
        this.cmdSelectAll.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdSelectAll.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdInverterSelec
        // 
        this.cmdInverterSelec.Enabled = false;
        this.cmdInverterSelec.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdInverterSelec.Properties.Text = ResourceStringLoader.GetString(-1425467027);
        this.cmdInverterSelec.Properties.TooltipText = ResourceStringLoader.GetString(-1425467067);
        this.cmdInverterSelec.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdInverterSelec.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdBuscar
        // 
        this.cmdBuscar.Enabled = false;
        this.cmdBuscar.Properties.BeginGroup = true;
        this.cmdBuscar.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdBuscar.Properties.ImageInfo.Image = ImageResources.FindIcon();
        this.cmdBuscar.Properties.ImageShadow = true;
        this.cmdBuscar.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F, System.Windows.Forms.Keys.Control);
        this.cmdBuscar.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdBuscar.Properties.Text = ResourceStringLoader.GetString(-1425467094);
        this.cmdBuscar.Properties.TooltipText = ResourceStringLoader.GetString(-1425467074);
        this.cmdBuscar.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdBuscar.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdVer
        // 
        this.cmdVer.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdShowResponsesTab,
            this.cmdShowCodeTab,
            this.cmdShowEffectsTab,
            this.cmdShowVariablesTab,
            this.cmdShowBotsTab,
            this.cmdShowBotGroupsTab,
            this.cmdShowLogTab,
            this.cmdSettings,
            this.cmdViewOptions,
            this.highlightingCommand});
        this.cmdVer.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdVer.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdVer.Properties.Text = ResourceStringLoader.GetString(-1425466655);
        this.cmdVer.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdVer.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowResponsesTab
        // 
        this.cmdShowResponsesTab.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdShowConditionsPage,
            this.cmdShowEffectsPage,
            this.cmdShowVariablesPage,
            this.cmdShowTriggersPage,
            this.cmdShowBotsPage,
            this.cmdShowBotGroupsPage});
        this.cmdShowResponsesTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None);
        this.cmdShowResponsesTab.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowResponsesTab.Properties.Text = ResourceStringLoader.GetString(-1425466643);
        this.cmdShowResponsesTab.Properties.TooltipText = ResourceStringLoader.GetString(-1425466686);
        this.cmdShowResponsesTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showResponsesTab_Click);
        this.cmdShowResponsesTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowResponsesTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowConditionsPage
        // 
        this.cmdShowConditionsPage.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.Control);
        this.cmdShowConditionsPage.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowConditionsPage.Properties.Text = ResourceStringLoader.GetString(-1425466713);
        this.cmdShowConditionsPage.Properties.TooltipText = ResourceStringLoader.GetString(-1425466695);
        this.cmdShowConditionsPage.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showConditionsPage_Click);
        this.cmdShowConditionsPage.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowConditionsPage.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowEffectsPage
        // 
        this.cmdShowEffectsPage.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.Control);
        this.cmdShowEffectsPage.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowEffectsPage.Properties.Text = ResourceStringLoader.GetString(-1425466759);
        this.cmdShowEffectsPage.Properties.TooltipText = ResourceStringLoader.GetString(-1425466809);
        this.cmdShowEffectsPage.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showEffectsPage_Click);
        this.cmdShowEffectsPage.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowEffectsPage.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowVariablesPage
        // 
        this.cmdShowVariablesPage.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F5, System.Windows.Forms.Keys.Control);
        this.cmdShowVariablesPage.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowVariablesPage.Properties.Text = ResourceStringLoader.GetString(-1425466875);
        this.cmdShowVariablesPage.Properties.TooltipText = ResourceStringLoader.GetString(-1425466858);
        this.cmdShowVariablesPage.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showVariablesPage_Click);
        this.cmdShowVariablesPage.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowVariablesPage.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowTriggersPage
        // 
        this.cmdShowTriggersPage.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F6, System.Windows.Forms.Keys.Control);
        this.cmdShowTriggersPage.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowTriggersPage.Properties.Text = ResourceStringLoader.GetString(-1425466410);
        this.cmdShowTriggersPage.Properties.TooltipText = ResourceStringLoader.GetString(-1425466458);
        this.cmdShowTriggersPage.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showTriggersPage_Click);
        this.cmdShowTriggersPage.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowTriggersPage.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowBotsPage
        // 
        this.cmdShowBotsPage.Properties.BeginGroup = true;
        this.cmdShowBotsPage.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F7, System.Windows.Forms.Keys.Control);
        this.cmdShowBotsPage.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowBotsPage.Properties.Text = ResourceStringLoader.GetString(-1425466523);
        this.cmdShowBotsPage.Properties.TooltipText = ResourceStringLoader.GetString(-1425466511);
        this.cmdShowBotsPage.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showBotsPage_Click);
        this.cmdShowBotsPage.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowBotsPage.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowBotGroupsPage
        // 
        this.cmdShowBotGroupsPage.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F8, System.Windows.Forms.Keys.Control);
        this.cmdShowBotGroupsPage.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowBotGroupsPage.Properties.Text = ResourceStringLoader.GetString(-1425466576);
        this.cmdShowBotGroupsPage.Properties.TooltipText = ResourceStringLoader.GetString(-1425466622);
        this.cmdShowBotGroupsPage.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showBotGroupsPage_Click);
        this.cmdShowBotGroupsPage.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowBotGroupsPage.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowCodeTab
        // 
        this.cmdShowCodeTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None);
        this.cmdShowCodeTab.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdShowCodeTab.Properties.Text = ResourceStringLoader.GetString(-1425472317);
        this.cmdShowCodeTab.Properties.TooltipText = ResourceStringLoader.GetString(-1425472295);
        this.cmdShowCodeTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showCodeTab_Click);
        this.cmdShowCodeTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowCodeTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowEffectsTab
        // 
        this.cmdShowEffectsTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None);
        this.cmdShowEffectsTab.Properties.Text = ResourceStringLoader.GetString(-1425472321);
        this.cmdShowEffectsTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showEffectsTab_Click);
        this.cmdShowEffectsTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowEffectsTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowVariablesTab
        // 
        this.cmdShowVariablesTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F6, System.Windows.Forms.Keys.None);
        this.cmdShowVariablesTab.Properties.Text = ResourceStringLoader.GetString(-1425472368);
        this.cmdShowVariablesTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showVariablesTab_Click);
        this.cmdShowVariablesTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowVariablesTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowBotsTab
        // 
        this.cmdShowBotsTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F7, System.Windows.Forms.Keys.None);
        this.cmdShowBotsTab.Properties.Text = ResourceStringLoader.GetString(-1425472353);
        this.cmdShowBotsTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showBotsTab_Click);
        this.cmdShowBotsTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowBotsTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowBotGroupsTab
        // 
        this.cmdShowBotGroupsTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F11, System.Windows.Forms.Keys.None);
        this.cmdShowBotGroupsTab.Properties.Text = ResourceStringLoader.GetString(-1425472399);
        this.cmdShowBotGroupsTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showBotGroupsTab_Click);
        this.cmdShowBotGroupsTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowBotGroupsTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdShowLogTab
        // 
        this.cmdShowLogTab.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F12, System.Windows.Forms.Keys.None);
        this.cmdShowLogTab.Properties.Text = ResourceStringLoader.GetString(-1425472445);
        this.cmdShowLogTab.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.showLogTab_Click);
        this.cmdShowLogTab.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowLogTab.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdSettings
        // 
        this.cmdSettings.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdStartupOption});
        this.cmdSettings.Properties.BeginGroup = true;
        this.cmdSettings.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdSettings.Properties.Text = ResourceStringLoader.GetString(-1425472428);
        this.cmdSettings.Properties.TooltipText = ResourceStringLoader.GetString(-1425472475);
        this.cmdSettings.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdSettings.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdStartupOption
        // 
        this.cmdStartupOption.Properties.MenuOptions.ImageAndCheck = true;
        this.cmdStartupOption.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdStartupOption.Properties.Text = ResourceStringLoader.GetString(-1425472493);
        this.cmdStartupOption.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.startupOption_Click);
        this.cmdStartupOption.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdStartupOption.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdViewOptions
        // 
        this.cmdViewOptions.Properties.BeginGroup = true;
        this.cmdViewOptions.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdViewOptions.Properties.Text = ResourceStringLoader.GetString(-1425472026);
        this.cmdViewOptions.Properties.TooltipText = ResourceStringLoader.GetString(-1425472012);
        this.cmdViewOptions.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdViewOptions.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // highlightingCommand
        // 
        this.highlightingCommand.Checked = true;
        this.highlightingCommand.Properties.Text = ResourceStringLoader.GetString(-1425472052);
        this.highlightingCommand.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ToggleHighlighting);
        // 
        // cmdHerramientas
        // 
        this.cmdHerramientas.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdAdd,
            this.cmdRemove,
            this.cmdCopyItem,
            this.cmdRename,
            this.cmdRefresh,
            this.EditCommand,
            this.cmdProperties});
        this.cmdHerramientas.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdHerramientas.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdHerramientas.Properties.Text = ResourceStringLoader.GetString(-1425472093);
        // 
        // cmdAdd
        // 
        this.cmdAdd.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAdd.Properties.ImageInfo.Image = ImageResources.AddIcon();
        this.cmdAdd.Properties.ImageShadow = true;
        this.cmdAdd.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
        this.cmdAdd.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAdd.Properties.Text = ResourceStringLoader.GetString(-1425472076);
        this.cmdAdd.Properties.TooltipText = ResourceStringLoader.GetString(-1425472119);
        this.cmdAdd.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.add_Click);
        this.cmdAdd.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAdd.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdRemove
        // 
        this.cmdRemove.Enabled = false;
        this.cmdRemove.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdRemove.Properties.ImageInfo.Image = ImageResources.RemoveIcon();
        this.cmdRemove.Properties.ImageShadow = true;
        this.cmdRemove.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.D, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
        this.cmdRemove.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdRemove.Properties.Text = ResourceStringLoader.GetString(-1425472155);
        this.cmdRemove.Properties.TooltipText = ResourceStringLoader.GetString(-1425472131);
        this.cmdRemove.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.DeleteSelectedResponse);
        this.cmdRemove.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdRemove.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdCopyItem
        // 
        this.cmdCopyItem.Enabled = false;
        this.cmdCopyItem.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdCopyItem.Properties.ImageInfo.Image = ImageResources.CopyItemIcon();
        this.cmdCopyItem.Properties.ImageShadow = true;
        this.cmdCopyItem.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
        this.cmdCopyItem.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdCopyItem.Properties.Text = ResourceStringLoader.GetString(-1425472218);
        this.cmdCopyItem.Properties.TooltipText = ResourceStringLoader.GetString(-1425472255);
        this.cmdCopyItem.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.copyItem_Click);
        this.cmdCopyItem.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdCopyItem.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdRename
        // 
        this.cmdRename.Enabled = false;
        this.cmdRename.Properties.BeginGroup = true;
        this.cmdRename.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdRename.Properties.ImageInfo.Image = ImageResources.RenameIcon();
        this.cmdRename.Properties.ImageShadow = true;
        this.cmdRename.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.R, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt);
        this.cmdRename.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdRename.Properties.Text = ResourceStringLoader.GetString(-1425471754);
        this.cmdRename.Properties.TooltipText = ResourceStringLoader.GetString(-1425471805);
        this.cmdRename.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.rename_Click);
        this.cmdRename.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdRename.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdRefresh
        // 
        this.cmdRefresh.Enabled = false;
        this.cmdRefresh.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdRefresh.Properties.ImageInfo.Image = ImageResources.RefreshIcon();
        this.cmdRefresh.Properties.ImageShadow = true;
        this.cmdRefresh.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F5, System.Windows.Forms.Keys.None);
        this.cmdRefresh.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdRefresh.Properties.Text = ResourceStringLoader.GetString(-1425471852);
        this.cmdRefresh.Properties.TooltipText = ResourceStringLoader.GetString(-1425471902);
        this.cmdRefresh.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.refresh_Click);
        this.cmdRefresh.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdRefresh.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // EditCommand
        // 
        this.EditCommand.Enabled = false;
        this.EditCommand.Properties.BeginGroup = true;
        this.EditCommand.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F8, System.Windows.Forms.Keys.None);
        this.EditCommand.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.EditCommand.Properties.Text = ResourceStringLoader.GetString(-1425471916);
        this.EditCommand.Properties.TooltipText = ResourceStringLoader.GetString(-1425471956);
        this.EditCommand.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.editCommand_Click);
        this.EditCommand.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.EditCommand.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdProperties
        // 
        this.cmdProperties.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F10, System.Windows.Forms.Keys.None);
        this.cmdProperties.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdProperties.Properties.Text = ResourceStringLoader.GetString(-1425471972);
        this.cmdProperties.Properties.TooltipText = ResourceStringLoader.GetString(-1425471502);
        this.cmdProperties.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.properties_Click);
        this.cmdProperties.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdProperties.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdRun
        // 
        this.cmdRun.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdRunEngine,
            this.cmdPause,
            this.cmdStop,
            this.cmdRestart,
            this.cmdAction1,
            this.cmdAction2,
            this.cmdAction3,
            this.cmdAction4,
            this.cmdAction5});
        this.cmdRun.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdRun.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdRun.Properties.Text = ResourceStringLoader.GetString(-1425471526);
        // 
        // cmdRunEngine
        // 
        this.cmdRunEngine.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdRunEngine.Properties.ImageInfo.Image = ImageResources.RunIcon();
        this.cmdRunEngine.Properties.ImageShadow = true;
        this.cmdRunEngine.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F9, System.Windows.Forms.Keys.None);
        this.cmdRunEngine.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdRunEngine.Properties.Text = ResourceStringLoader.GetString(-1425471572);
        this.cmdRunEngine.Properties.TooltipText = ResourceStringLoader.GetString(-1425471561);
        this.cmdRunEngine.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.RunEngine);
        this.cmdRunEngine.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdRunEngine.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdPause
        // 
        this.cmdPause.Enabled = false;
        this.cmdPause.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdPause.Properties.ImageInfo.Image = ImageResources.PauseIcon();
        this.cmdPause.Properties.ImageShadow = true;
        this.cmdPause.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.Pause, System.Windows.Forms.Keys.Alt);
        this.cmdPause.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdPause.Properties.Text = ResourceStringLoader.GetString(-1425471598);
        this.cmdPause.Properties.TooltipText = ResourceStringLoader.GetString(-1425471585);
        this.cmdPause.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.pause_Click);
        this.cmdPause.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdPause.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdStop
        // 
        this.cmdStop.Enabled = false;
        this.cmdStop.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdStop.Properties.ImageInfo.Image = ImageResources.StopIcon();
        this.cmdStop.Properties.ImageShadow = true;
        this.cmdStop.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt);
        this.cmdStop.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdStop.Properties.Text = ResourceStringLoader.GetString(-1425471665);
        this.cmdStop.Properties.TooltipText = ResourceStringLoader.GetString(-1425471653);
        this.cmdStop.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ResetAfterStop);
        this.cmdStop.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdStop.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdRestart
        // 
        this.cmdRestart.Enabled = false;
        this.cmdRestart.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdRestart.Properties.ImageInfo.Image = ImageResources.RestartIcon();
        this.cmdRestart.Properties.ImageShadow = true;
        this.cmdRestart.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.R, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
        this.cmdRestart.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdRestart.Properties.Text = ResourceStringLoader.GetString(-1425471689);
        this.cmdRestart.Properties.TooltipText = ResourceStringLoader.GetString(-1425471738);
        this.cmdRestart.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.StopAndReset);
        this.cmdRestart.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdRestart.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAction1
        // 
        this.cmdAction1.Enabled = false;
        this.cmdAction1.Properties.BeginGroup = true;
        this.cmdAction1.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAction1.Properties.ImageInfo.Image = ImageResources.Action1Icon();
        this.cmdAction1.Properties.ImageShadow = true;
        this.cmdAction1.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.D1, System.Windows.Forms.Keys.Control);
        this.cmdAction1.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAction1.Properties.Text = ResourceStringLoader.GetString(-1425473307);
        this.cmdAction1.Properties.TooltipText = ResourceStringLoader.GetString(-1425473291);
        this.cmdAction1.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.cmdAction1.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAction1.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAction2
        // 
        this.cmdAction2.Enabled = false;
        this.cmdAction2.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAction2.Properties.ImageInfo.Image = ImageResources.Action2Icon();
        this.cmdAction2.Properties.ImageShadow = true;
        this.cmdAction2.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.D2, System.Windows.Forms.Keys.Control);
        this.cmdAction2.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAction2.Properties.Text = ResourceStringLoader.GetString(-1425473404);
        this.cmdAction2.Properties.TooltipText = ResourceStringLoader.GetString(-1425473388);
        this.cmdAction2.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.cmdAction2.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAction2.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAction3
        // 
        this.cmdAction3.Enabled = false;
        this.cmdAction3.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAction3.Properties.ImageInfo.Image = ImageResources.Action3Icon();
        this.cmdAction3.Properties.ImageShadow = true;
        this.cmdAction3.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.D3, System.Windows.Forms.Keys.Control);
        this.cmdAction3.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAction3.Properties.Text = ResourceStringLoader.GetString(-1425473501);
        this.cmdAction3.Properties.TooltipText = ResourceStringLoader.GetString(-1425473485);
        this.cmdAction3.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.cmdAction3.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAction3.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAction4
        // 
        this.cmdAction4.Enabled = false;
        this.cmdAction4.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAction4.Properties.ImageInfo.Image = ImageResources.Action4Icon();
        this.cmdAction4.Properties.ImageShadow = true;
        this.cmdAction4.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.D4, System.Windows.Forms.Keys.Control);
        this.cmdAction4.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAction4.Properties.Text = ResourceStringLoader.GetString(-1425473086);
        this.cmdAction4.Properties.TooltipText = ResourceStringLoader.GetString(-1425473070);
        this.cmdAction4.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.cmdAction4.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAction4.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAction5
        // 
        this.cmdAction5.Enabled = false;
        this.cmdAction5.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdAction5.Properties.ImageInfo.Image = ImageResources.Action5Icon();
        this.cmdAction5.Properties.ImageShadow = true;
        this.cmdAction5.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.D5, System.Windows.Forms.Keys.Control);
        this.cmdAction5.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdAction5.Properties.Text = ResourceStringLoader.GetString(-1425473183);
        this.cmdAction5.Properties.TooltipText = ResourceStringLoader.GetString(-1425473167);
        this.cmdAction5.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.cmdAction5.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAction5.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdLoad
        // 
        this.cmdLoad.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdLoadResponses,
            this.cmdReloadResponses});
        this.cmdLoad.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdLoad.Properties.Text = ResourceStringLoader.GetString(-1425473280);
        // 
        // cmdLoadResponses
        // 
        this.cmdLoadResponses.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdLoadResponses.Properties.ImageInfo.Image = ImageResources.LoadIcon();
        this.cmdLoadResponses.Properties.Text = ResourceStringLoader.GetString(-1425473262);
        this.cmdLoadResponses.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.StartResponseLoad);
        this.cmdLoadResponses.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdLoadResponses.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdReloadResponses
        // 
        this.cmdReloadResponses.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdReloadResponses.Properties.ImageInfo.Image = ImageResources.ReloadResponsesIcon();
        this.cmdReloadResponses.Properties.Text = ResourceStringLoader.GetString(-1425472785);
        this.cmdReloadResponses.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.StartResponseReload);
        this.cmdReloadResponses.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdReloadResponses.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdTools
        // 
        this.cmdTools.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdShowLog,
            this.cmdImport});
        this.cmdTools.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
        this.cmdTools.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdTools.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdTools.Properties.Text = ResourceStringLoader.GetString(-1425472814);
        // 
        // cmdShowLog
        // 
        this.cmdShowLog.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdShowLog.Properties.ImageInfo.Image = ImageResources.LogIcon();
        this.cmdShowLog.Properties.ImageShadow = true;
        this.cmdShowLog.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.O, System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift);
        this.cmdShowLog.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdShowLog.Properties.Text = ResourceStringLoader.GetString(-1425472801);
        this.cmdShowLog.Properties.TooltipText = ResourceStringLoader.GetString(-1425472850);
        this.cmdShowLog.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ShowLogWindow);
        this.cmdShowLog.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdShowLog.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdImport
        // 
        this.cmdImport.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.cmdImport.Properties.ImageInfo.Image = ImageResources.ImportIcon();
        this.cmdImport.Properties.Text = ResourceStringLoader.GetString(-1425472912);
        this.cmdImport.Properties.TooltipText = ResourceStringLoader.GetString(-1425472952);
        this.cmdImport.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ImportResponseFile);
        this.cmdImport.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdImport.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdAyuda
        // 
        this.cmdAyuda.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdHelpContents,
            this.cmdUpdates,
            this.cmdSupport,
            this.cmdLinks,
            this.cmdAcercaDe});
        this.cmdAyuda.Properties.ImageShadow = true;
        this.cmdAyuda.Properties.ShowArrowStyle = global::Nevron.UI.WinForm.Controls.ShowArrowStyle.Never;
        this.cmdAyuda.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdAyuda.Properties.Text = ResourceStringLoader.GetString(-1425473022);
        // 
        // cmdHelpContents
        // 
        this.cmdHelpContents.Properties.ImageInfo.Image = ImageResources.HelpIcon();
        this.cmdHelpContents.Properties.ImageShadow = true;
        this.cmdHelpContents.Properties.Shortcut = new global::Nevron.UI.WinForm.Controls.NShortcut(System.Windows.Forms.Keys.F1, System.Windows.Forms.Keys.None);
        this.cmdHelpContents.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.ImageAndText;
        this.cmdHelpContents.Properties.Text = ResourceStringLoader.GetString(-1425473010);
        this.cmdHelpContents.Properties.TooltipText = ResourceStringLoader.GetString(-1425472994);
        this.cmdHelpContents.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.helpContents_Click);
        this.cmdHelpContents.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdHelpContents.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdUpdates
        // 
        this.cmdUpdates.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdCheckUpdates,
            this.cmdUpdateWebsite});
        this.cmdUpdates.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdUpdates.Properties.Text = ResourceStringLoader.GetString(-1425472626);
        this.cmdUpdates.Properties.TooltipText = ResourceStringLoader.GetString(-1425472612);
        this.cmdUpdates.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdUpdates.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdCheckUpdates
        // 
        this.cmdCheckUpdates.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdCheckUpdates.Properties.Text = ResourceStringLoader.GetString(-1425472645);
        this.cmdCheckUpdates.Properties.TooltipText = ResourceStringLoader.GetString(-1425472690);
        this.cmdCheckUpdates.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.StartInteractiveUpdate);
        this.cmdCheckUpdates.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdCheckUpdates.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdUpdateWebsite
        // 
        this.cmdUpdateWebsite.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdUpdateWebsite.Properties.Text = ResourceStringLoader.GetString(-1425472750);
        this.cmdUpdateWebsite.Properties.TooltipText = ResourceStringLoader.GetString(-1425470235);
        this.cmdUpdateWebsite.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.OpenUpdateWebsite);
        this.cmdUpdateWebsite.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdUpdateWebsite.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdSupport
        // 
        this.cmdSupport.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdSupport.Properties.Text = ResourceStringLoader.GetString(-1425470291);
        this.cmdSupport.Properties.TooltipText = ResourceStringLoader.GetString(-1425470275);
        this.cmdSupport.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.support_Click);
        this.cmdSupport.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdSupport.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdLinks
        // 
        this.cmdLinks.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdLink1,
            this.cmdLink2,
            this.cmdLink3});
        this.cmdLinks.Properties.BeginGroup = true;
        this.cmdLinks.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdLinks.Properties.Text = ResourceStringLoader.GetString(-1425470375);
        this.cmdLinks.Properties.TooltipText = ResourceStringLoader.GetString(-1425470422);
        this.cmdLinks.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdLinks.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // cmdLink1
        // 
        this.cmdLink1.Properties.Text = ResourceStringLoader.GetString(-1425469966);
        this.cmdLink1.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.link_Click);
        // 
        // cmdLink2
        // 
        this.cmdLink2.Properties.Text = ResourceStringLoader.GetString(-1425470007);
        this.cmdLink2.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.link_Click);
        // 
        // cmdLink3
        // 
        this.cmdLink3.Properties.Text = ResourceStringLoader.GetString(-1425469986);
        this.cmdLink3.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.link_Click);
        // 
        // cmdAcercaDe
        // 
        this.cmdAcercaDe.Properties.BeginGroup = true;
        this.cmdAcercaDe.Properties.Style = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.cmdAcercaDe.Properties.Text = ResourceStringLoader.GetString(-1425470077);
        this.cmdAcercaDe.Properties.TooltipText = ResourceStringLoader.GetString(-1425470055);
        this.cmdAcercaDe.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdAcercaDe_Click);
        this.cmdAcercaDe.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.cmdAcercaDe.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbNew
        // 
        this.tbNew.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbNew.Properties.ImageInfo.Image = ImageResources.NewIcon();
        this.tbNew.Properties.ImageShadow = true;
        this.tbNew.Properties.Text = ResourceStringLoader.GetString(-1425470126);
        this.tbNew.Properties.TooltipText = ResourceStringLoader.GetString(-1425465503);
        this.tbNew.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.NewResponseFile);
        this.tbNew.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbNew.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbOpen
        // 
        this.tbOpen.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbOpen.Properties.ImageInfo.Image = ImageResources.OpenIcon();
        this.tbOpen.Properties.ImageShadow = true;
        this.tbOpen.Properties.Text = ResourceStringLoader.GetString(-1425465843);
        this.tbOpen.Properties.TooltipText = ResourceStringLoader.GetString(-1425465521);
        this.tbOpen.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdAbrir_Click);
        this.tbOpen.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbOpen.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbSave
        // 
        this.tbSave.Enabled = false;
        this.tbSave.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbSave.Properties.ImageInfo.Image = ImageResources.SaveIcon();
        this.tbSave.Properties.ImageShadow = true;
        this.tbSave.Properties.Text = ResourceStringLoader.GetString(-1425470116);
        this.tbSave.Properties.TooltipText = ResourceStringLoader.GetString(-1425465599);
        this.tbSave.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.SaveResponseFile);
        this.tbSave.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbSave.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbCut
        // 
        this.tbCut.Enabled = false;
        this.tbCut.Properties.BeginGroup = true;
        this.tbCut.Properties.ImageInfo.Image = ImageResources.CutIcon();
        this.tbCut.Properties.ImageShadow = true;
        this.tbCut.Properties.Text = ResourceStringLoader.GetString(-1425470169);
        this.tbCut.Properties.TooltipText = ResourceStringLoader.GetString(-1425467344);
        this.tbCut.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.Cut_Click);
        this.tbCut.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbCut.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbCopy
        // 
        this.tbCopy.Enabled = false;
        this.tbCopy.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbCopy.Properties.ImageInfo.Image = ImageResources.CopyIcon();
        this.tbCopy.Properties.ImageShadow = true;
        this.tbCopy.Properties.Text = ResourceStringLoader.GetString(-1425470159);
        this.tbCopy.Properties.TooltipText = ResourceStringLoader.GetString(-1425467366);
        this.tbCopy.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.Copy_Click);
        this.tbCopy.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbCopy.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbPaste
        // 
        this.tbPaste.Enabled = false;
        this.tbPaste.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbPaste.Properties.ImageInfo.Image = ImageResources.PasteIcon();
        this.tbPaste.Properties.ImageShadow = true;
        this.tbPaste.Properties.Text = ResourceStringLoader.GetString(-1425470148);
        this.tbPaste.Properties.TooltipText = ResourceStringLoader.GetString(-1425466937);
        this.tbPaste.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdPaste_Click);
        this.tbPaste.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbPaste.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbUndo
        // 
        this.tbUndo.Enabled = false;
        this.tbUndo.Properties.BeginGroup = true;
        this.tbUndo.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbUndo.Properties.ImageInfo.Image = ImageResources.UndoIcon();
        this.tbUndo.Properties.ImageShadow = true;
        this.tbUndo.Properties.Text = ResourceStringLoader.GetString(-1425470200);
        this.tbUndo.Properties.TooltipText = ResourceStringLoader.GetString(-1425467237);
        this.tbUndo.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdDeshacer_Click);
        this.tbUndo.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbUndo.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbRedo
        // 
        this.tbRedo.Enabled = false;
        this.tbRedo.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbRedo.Properties.ImageInfo.Image = ImageResources.RedoIcon();
        this.tbRedo.Properties.ImageShadow = true;
        this.tbRedo.Properties.Text = ResourceStringLoader.GetString(-1425470189);
        this.tbRedo.Properties.TooltipText = ResourceStringLoader.GetString(-1425467322);
        this.tbRedo.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.cmdRehacer_Click);
        this.tbRedo.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbRedo.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbAdd
        // 
        this.tbAdd.Properties.BeginGroup = true;
        this.tbAdd.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbAdd.Properties.ImageInfo.Image = ImageResources.AddIcon();
        this.tbAdd.Properties.ImageShadow = true;
        this.tbAdd.Properties.Text = ResourceStringLoader.GetString(-1425470178);
        this.tbAdd.Properties.TooltipText = ResourceStringLoader.GetString(-1425472119);
        this.tbAdd.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.add_Click);
        this.tbAdd.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbAdd.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbRemove
        // 
        this.tbRemove.Enabled = false;
        this.tbRemove.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbRemove.Properties.ImageInfo.Image = ImageResources.RemoveIcon();
        this.tbRemove.Properties.ImageShadow = true;
        this.tbRemove.Properties.Text = ResourceStringLoader.GetString(-1425469711);
        this.tbRemove.Properties.TooltipText = ResourceStringLoader.GetString(-1425472131);
        this.tbRemove.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.DeleteSelectedResponse);
        this.tbRemove.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbRemove.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbCopyItem
        // 
        this.tbCopyItem.Enabled = false;
        this.tbCopyItem.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbCopyItem.Properties.ImageInfo.Image = ImageResources.CopyItemIcon();
        this.tbCopyItem.Properties.ImageShadow = true;
        this.tbCopyItem.Properties.Text = ResourceStringLoader.GetString(-1425469753);
        this.tbCopyItem.Properties.TooltipText = ResourceStringLoader.GetString(-1425472255);
        this.tbCopyItem.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.copyItem_Click);
        this.tbCopyItem.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbCopyItem.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbRename
        // 
        this.tbRename.Enabled = false;
        this.tbRename.Properties.BeginGroup = true;
        this.tbRename.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbRename.Properties.ImageInfo.Image = ImageResources.RenameIcon();
        this.tbRename.Properties.ImageShadow = true;
        this.tbRename.Properties.Text = ResourceStringLoader.GetString(-1425469792);
        this.tbRename.Properties.TooltipText = ResourceStringLoader.GetString(-1425471805);
        this.tbRename.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.rename_Click);
        this.tbRename.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbRename.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbRefresh
        // 
        this.tbRefresh.Enabled = false;
        this.tbRefresh.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbRefresh.Properties.ImageInfo.Image = ImageResources.RefreshIcon();
        this.tbRefresh.Properties.ImageShadow = true;
        this.tbRefresh.Properties.Text = ResourceStringLoader.GetString(-1425469780);
        this.tbRefresh.Properties.TooltipText = ResourceStringLoader.GetString(-1425471902);
        this.tbRefresh.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.refresh_Click);
        this.tbRefresh.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbRefresh.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbRunEngine
        // 
        this.tbRunEngine.Properties.BeginGroup = true;
        this.tbRunEngine.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbRunEngine.Properties.ImageInfo.Image = ImageResources.RunIcon();
        this.tbRunEngine.Properties.ImageShadow = true;
        this.tbRunEngine.Properties.Text = ResourceStringLoader.GetString(-1425469767);
        this.tbRunEngine.Properties.TooltipText = ResourceStringLoader.GetString(-1425471561);
        this.tbRunEngine.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.RunEngine);
        this.tbRunEngine.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbRunEngine.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbPause
        // 
        this.tbPause.Enabled = false;
        this.tbPause.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbPause.Properties.ImageInfo.Image = ImageResources.PauseIcon();
        this.tbPause.Properties.ImageShadow = true;
        this.tbPause.Properties.Text = ResourceStringLoader.GetString(-1425469819);
        this.tbPause.Properties.TooltipText = ResourceStringLoader.GetString(-1425471585);
        this.tbPause.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.pause_Click);
        this.tbPause.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbPause.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbStop
        // 
        this.tbStop.Enabled = false;
        this.tbStop.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbStop.Properties.ImageInfo.Image = ImageResources.StopIcon();
        this.tbStop.Properties.ImageShadow = true;
        this.tbStop.Properties.Text = ResourceStringLoader.GetString(-1425469807);
        this.tbStop.Properties.TooltipText = ResourceStringLoader.GetString(-1425471653);
        this.tbStop.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ResetAfterStop);
        this.tbStop.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbStop.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbRestart
        // 
        this.tbRestart.Enabled = false;
        this.tbRestart.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbRestart.Properties.ImageInfo.Image = ImageResources.RestartIcon();
        this.tbRestart.Properties.ImageShadow = true;
        this.tbRestart.Properties.Text = ResourceStringLoader.GetString(-1425469796);
        this.tbRestart.Properties.TooltipText = ResourceStringLoader.GetString(-1425471738);
        this.tbRestart.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.StopAndReset);
        this.tbRestart.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbRestart.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbAction1
        // 
        this.tbAction1.Enabled = false;
        this.tbAction1.Properties.BeginGroup = true;
        this.tbAction1.Properties.ID = 1;
        this.tbAction1.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbAction1.Properties.ImageInfo.Image = ImageResources.Action1Icon();
        this.tbAction1.Properties.ImageShadow = true;
        this.tbAction1.Properties.Text = ResourceStringLoader.GetString(-1425469846);
        this.tbAction1.Properties.TooltipText = ResourceStringLoader.GetString(-1425473291);
        this.tbAction1.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.tbAction1.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbAction1.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbAction2
        // 
        this.tbAction2.Enabled = false;
        this.tbAction2.Properties.ID = 2;
        this.tbAction2.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbAction2.Properties.ImageInfo.Image = ImageResources.Action2Icon();
        this.tbAction2.Properties.ImageShadow = true;
        this.tbAction2.Properties.Text = ResourceStringLoader.GetString(-1425469831);
        this.tbAction2.Properties.TooltipText = ResourceStringLoader.GetString(-1425473388);
        this.tbAction2.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.tbAction2.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbAction2.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbAction3
        // 
        this.tbAction3.Enabled = false;
        this.tbAction3.Properties.ID = 3;
        this.tbAction3.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbAction3.Properties.ImageInfo.Image = ImageResources.Action3Icon();
        this.tbAction3.Properties.ImageShadow = true;
        this.tbAction3.Properties.Text = ResourceStringLoader.GetString(-1425469880);
        this.tbAction3.Properties.TooltipText = ResourceStringLoader.GetString(-1425473485);
        this.tbAction3.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.tbAction3.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbAction3.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbAction4
        // 
        this.tbAction4.Enabled = false;
        this.tbAction4.Properties.ID = 4;
        this.tbAction4.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbAction4.Properties.ImageInfo.Image = ImageResources.Action4Icon();
        this.tbAction4.Properties.ImageShadow = true;
        this.tbAction4.Properties.Text = ResourceStringLoader.GetString(-1425469865);
        this.tbAction4.Properties.TooltipText = ResourceStringLoader.GetString(-1425473070);
        this.tbAction4.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.tbAction4.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbAction4.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbAction5
        // 
        this.tbAction5.Enabled = false;
        this.tbAction5.Properties.ID = 5;
        this.tbAction5.Properties.ImageInfo.DrawMode = global::Nevron.UI.WinForm.Controls.ImageDrawMode.ActualSize;
        this.tbAction5.Properties.ImageInfo.Image = ImageResources.Action5Icon();
        this.tbAction5.Properties.ImageShadow = true;
        this.tbAction5.Properties.Text = ResourceStringLoader.GetString(-1425469914);
        this.tbAction5.Properties.TooltipText = ResourceStringLoader.GetString(-1425473167);
        this.tbAction5.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.ActionButtonClicked);
        this.tbAction5.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbAction5.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // tbHelp
        // 
        this.tbHelp.Properties.BeginGroup = true;
        this.tbHelp.Properties.ImageInfo.Image = ImageResources.HelpIcon();
        this.tbHelp.Properties.ImageShadow = true;
        this.tbHelp.Properties.Text = ResourceStringLoader.GetString(-1425469899);
        this.tbHelp.Properties.TooltipText = ResourceStringLoader.GetString(-1425472994);
        this.tbHelp.Click += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.helpContents_Click);
        this.tbHelp.Select += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Select);
        this.tbHelp.Deselect += new global::Nevron.UI.WinForm.Controls.CommandEventHandler(this.command_Deselect);
        // 
        // lblStatus
        // 
        this.lblStatus.Controls.Add(this.ProgressBar1);
        this.lblStatus.Location = new System.Drawing.Point(0, 413);
        this.lblStatus.Name = ResourceStringLoader.GetString(-1425469952);
        this.lblStatus.Panels.AddRange(new global::Nevron.UI.WinForm.Controls.NStatusBarPanel[] {
            this.StatusPanel,
            this.statusPanelSecond,
            this.statusPanelFirst,
            this.sbpProgBar});
        this.lblStatus.ShowPanels = true;
        this.lblStatus.Size = new System.Drawing.Size(679, 22);
        this.lblStatus.TabIndex = 2;
        this.lblStatus.Text = ResourceStringLoader.GetString(-1425469939);
        // 
        // ProgressBar1
        // 
        this.ProgressBar1.AutoScrollMargin = new global::System.Drawing.Size(0, 0);
        this.ProgressBar1.AutoScrollMinSize = new global::System.Drawing.Size(0, 0);
        this.ProgressBar1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
        this.ProgressBar1.CausesValidation = false;
        this.ProgressBar1.DisplayText = null;
        this.ProgressBar1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ProgressBar1.HighlightColor = global::System.Drawing.Color.White;
        this.ProgressBar1.Location = new global::System.Drawing.Point(437, 1);
        this.ProgressBar1.MarqueueColor1 = global::System.Drawing.Color.Transparent;
        this.ProgressBar1.MarqueueColor2 = global::System.Drawing.Color.FromArgb(41, 210, 44);
        this.ProgressBar1.Maximum = 100L;
        this.ProgressBar1.Minimum = 0L;
        this.ProgressBar1.Name = ResourceStringLoader.GetString(-1425469927);
        this.ProgressBar1.ReduceSpeedAt = 20;
        this.ProgressBar1.Size = new global::System.Drawing.Size(128, 20);
        this.ProgressBar1.Style = ProgressStyle.Vista;
        this.ProgressBar1.TabIndex = -1;
        this.ProgressBar1.TabStop = false;
        this.ProgressBar1.TotalMaximum = 100L;
        this.ProgressBar1.TotalMinimum = 0L;
        this.ProgressBar1.TotalValue = 0L;
        this.ProgressBar1.TrailLength = 25;
        this.ProgressBar1.Value = 50L;
        this.ProgressBar1.Visible = false;
        this.ProgressBar1.VistaColor1 = global::System.Drawing.Color.FromArgb(0, 211, 40);
        this.ProgressBar1.VistaColor2 = global::System.Drawing.Color.FromArgb(0, 211, 40);
        // 
        // StatusPanel
        // 
        this.StatusPanel.AutoSize = global::System.Windows.Forms.StatusBarPanelAutoSize.Spring;
        this.StatusPanel.BorderStyle = global::Nevron.UI.BorderStyle3D.Etched;
        this.StatusPanel.Name = ResourceStringLoader.GetString(-1425469469);
        this.StatusPanel.Text = ResourceStringLoader.GetString(-1425469939);
        this.StatusPanel.Width = 435;
        // 
        // statusPanelSecond
        // 
        this.statusPanelSecond.AutoSize = global::System.Windows.Forms.StatusBarPanelAutoSize.Contents;
        this.statusPanelSecond.BorderStyle = global::Nevron.UI.BorderStyle3D.Etched;
        this.statusPanelSecond.Name = ResourceStringLoader.GetString(-1425469453);
        this.statusPanelSecond.Text = ResourceStringLoader.GetString(-1425469503);
        this.statusPanelSecond.Visible = false;
        this.statusPanelSecond.Width = 36;
        // 
        // statusPanelFirst
        // 
        this.statusPanelFirst.AutoSize = global::System.Windows.Forms.StatusBarPanelAutoSize.Contents;
        this.statusPanelFirst.BorderStyle = global::Nevron.UI.BorderStyle3D.Etched;
        this.statusPanelFirst.Name = ResourceStringLoader.GetString(-1425469492);
        this.statusPanelFirst.Text = ResourceStringLoader.GetString(-1425469479);
        this.statusPanelFirst.Visible = false;
        this.statusPanelFirst.Width = 41;
        // 
        // sbpProgBar
        // 
        this.sbpProgBar.BorderStyle = global::Nevron.UI.BorderStyle3D.Etched;
        this.sbpProgBar.Control = this.ProgressBar1;
        this.sbpProgBar.Name = ResourceStringLoader.GetString(-1425469531);
        this.sbpProgBar.Padding = new global::Nevron.UI.NPadding(0, 0, 0, 20);
        this.sbpProgBar.Text = ResourceStringLoader.GetString(-1425469513);
        this.sbpProgBar.Width = 150;
        // 
        // MainTabs
        // 
        this.MainTabs.Controls.Add(this.ResponsesTab);
        this.MainTabs.Controls.Add(this.CodeTab);
        this.MainTabs.Controls.Add(this.logTab);
        this.MainTabs.Controls.Add(this.BotGroupsTab);
        this.MainTabs.Controls.Add(this.effectsTab);
        this.MainTabs.Controls.Add(this.variablesTab);
        this.MainTabs.Controls.Add(this.botsTab);
        this.MainTabs.Controls.Add(this.NTabPage12);
        this.MainTabs.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.MainTabs.Location = new System.Drawing.Point(0, 0);
        this.MainTabs.Name = ResourceStringLoader.GetString(-1425469558);
        this.MainTabs.Padding = new System.Windows.Forms.Padding(4, 29, 4, 4);
        this.MainTabs.Selectable = true;
        this.MainTabs.SelectedIndex = 0;
        this.MainTabs.Size = new System.Drawing.Size(679, 413);
        this.MainTabs.TabIndex = 6;
        this.MainTabs.SelectedTabChanged += new global::System.EventHandler(this.OnMainTabChanged);
        // 
        // ResponsesTab
        // 
        this.ResponsesTab.Controls.Add(this.MainSplitContainer);
        this.ResponsesTab.Controls.Add(this.StatusLabel);
        this.ResponsesTab.Location = new System.Drawing.Point(4, 29);
        this.ResponsesTab.Name = ResourceStringLoader.GetString(-1425469545);
        this.ResponsesTab.Size = new System.Drawing.Size(671, 380);
        this.ResponsesTab.TabIndex = 1;
        this.ResponsesTab.Text = ResourceStringLoader.GetString(-1425469589);
        // 
        // MainSplitContainer
        // 
        this.MainSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.MainSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.MainSplitContainer.Name = ResourceStringLoader.GetString(-1425469569);
        this.MainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // MainSplitContainer.Panel1
        // 
        this.MainSplitContainer.Panel1.Controls.Add(this.ListSplitContainer);
        // 
        // MainSplitContainer.Panel2
        // 
        this.MainSplitContainer.Panel2.Controls.Add(this.MainTabControl);
        this.MainSplitContainer.Size = new System.Drawing.Size(671, 380);
        this.MainSplitContainer.SplitterDistance = 116;
        this.MainSplitContainer.TabIndex = 0;
        // 
        // ListSplitContainer
        // 
        this.ListSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ListSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.ListSplitContainer.Name = ResourceStringLoader.GetString(-1425469610);
        // 
        // ListSplitContainer.Panel1
        // 
        this.ListSplitContainer.Panel1.Controls.Add(this.ResponseList);
        this.ListSplitContainer.Panel1.Controls.Add(this.Panel2);
        // 
        // ListSplitContainer.Panel2
        // 
        this.ListSplitContainer.Panel2.Controls.Add(this.NGroupBox1);
        this.ListSplitContainer.Size = new System.Drawing.Size(671, 116);
        this.ListSplitContainer.SplitterDistance = 222;
        this.ListSplitContainer.TabIndex = 0;
        // 
        // ResponseList
        // 
        this.ResponseList.ColumnOnLeft = false;
        this.ResponseList.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ResponseList.Location = new System.Drawing.Point(31, 0);
        this.ResponseList.Name = ResourceStringLoader.GetString(-1425469651);
        this.ResponseList.Size = new System.Drawing.Size(191, 116);
        this.ResponseList.TabIndex = 1;
        this.ResponseList.SelectedIndexChanged += new global::System.EventHandler(this.RefreshResponseEditor);
        this.ResponseList.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.HandleListKeyDown);
        // 
        // Panel2
        // 
        this.Panel2.Controls.Add(this.Panel1);
        this.Panel2.Controls.Add(this.MoveToBottomButton);
        this.Panel2.Controls.Add(this.MoveToTopButton);
        this.Panel2.Dock = global::System.Windows.Forms.DockStyle.Left;
        this.Panel2.Location = new System.Drawing.Point(0, 0);
        this.Panel2.Name = ResourceStringLoader.GetString(-1425469696);
        this.Panel2.Size = new System.Drawing.Size(31, 116);
        this.Panel2.TabIndex = 0;
        // 
        // Panel1
        // 
        this.Panel1.Controls.Add(this.MoveDownButton);
        this.Panel1.Controls.Add(this.MoveUpButton);
        this.Panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.Panel1.Location = new global::System.Drawing.Point(0, 27);
        this.Panel1.Name = ResourceStringLoader.GetString(-1425469672);
        this.Panel1.Size = new global::System.Drawing.Size(31, 62);
        this.Panel1.TabIndex = 0;
        // 
        // MoveDownButton
        // 
        this.MoveDownButton.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.MoveDownButton.Enabled = false;
        this.MoveDownButton.Image = ImageResources.DownIcon();
        this.MoveDownButton.Location = new System.Drawing.Point(0, 28);
        this.MoveDownButton.Name = ResourceStringLoader.GetString(-1425471253);
        this.MoveDownButton.Size = new System.Drawing.Size(31, 34);
        this.MoveDownButton.TabIndex = 5;
        this.MoveDownButton.UseVisualStyleBackColor = false;
        this.MoveDownButton.Click += new global::System.EventHandler(this.MoveResponseDown);
        // 
        // MoveUpButton
        // 
        this.MoveUpButton.Dock = global::System.Windows.Forms.DockStyle.Top;
        this.MoveUpButton.Enabled = false;
        this.MoveUpButton.Image = ImageResources.UpIcon();
        this.MoveUpButton.Location = new System.Drawing.Point(0, 0);
        this.MoveUpButton.Name = ResourceStringLoader.GetString(-1425471236);
        this.MoveUpButton.Size = new System.Drawing.Size(31, 28);
        this.MoveUpButton.TabIndex = 3;
        this.MoveUpButton.UseVisualStyleBackColor = false;
        this.MoveUpButton.Click += new global::System.EventHandler(this.MoveResponseUp);
        // 
        // MoveToBottomButton
        // 
        this.MoveToBottomButton.Dock = global::System.Windows.Forms.DockStyle.Bottom;
        this.MoveToBottomButton.Enabled = false;
        this.MoveToBottomButton.Image = ImageResources.MoveToBottomIcon();
        this.MoveToBottomButton.Location = new System.Drawing.Point(0, 89);
        this.MoveToBottomButton.Name = ResourceStringLoader.GetString(-1425471285);
        this.MoveToBottomButton.Size = new System.Drawing.Size(31, 27);
        this.MoveToBottomButton.TabIndex = 3;
        this.MoveToBottomButton.UseVisualStyleBackColor = false;
        this.MoveToBottomButton.Click += new global::System.EventHandler(this.MoveResponse);
        // 
        // MoveToTopButton
        // 
        this.MoveToTopButton.Dock = global::System.Windows.Forms.DockStyle.Top;
        this.MoveToTopButton.Enabled = false;
        this.MoveToTopButton.Image = ImageResources.MoveToTopIcon();
        this.MoveToTopButton.Location = new System.Drawing.Point(0, 0);
        this.MoveToTopButton.Name = ResourceStringLoader.GetString(-1425471268);
        this.MoveToTopButton.Size = new System.Drawing.Size(31, 27);
        this.MoveToTopButton.TabIndex = 2;
        this.MoveToTopButton.UseVisualStyleBackColor = false;
        this.MoveToTopButton.Click += new global::System.EventHandler(this.MoveResponse);
        // 
        // NGroupBox1
        // 
        this.NGroupBox1.Controls.Add(this.txtLog);
        this.NGroupBox1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBox1.HeaderItem.Text = ResourceStringLoader.GetString(-1425471314);
        this.NGroupBox1.Location = new System.Drawing.Point(0, 0);
        this.NGroupBox1.Name = ResourceStringLoader.GetString(-1425471299);
        this.NGroupBox1.Size = new System.Drawing.Size(445, 116);
        this.NGroupBox1.TabIndex = 0;
        // 
        // txtLog
        // 
        this.txtLog.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.txtLog.Enabled = false;
        this.txtLog.Location = new System.Drawing.Point(1, 38);
        this.txtLog.Multiline = true;
        this.txtLog.Name = ResourceStringLoader.GetString(-1425471346);
        this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtLog.Size = new System.Drawing.Size(438, 72);
        this.txtLog.TabIndex = 2;
        this.txtLog.TextChanged += new global::System.EventHandler(this.txtLog_TextChanged);
        // 
        // MainTabControl
        // 
        this.MainTabControl.Controls.Add(this.ConditionsPage);
        this.MainTabControl.Controls.Add(this.EffectsPage);
        this.MainTabControl.Controls.Add(this.VariablesTab);
        this.MainTabControl.Controls.Add(this.TriggersTab);
        this.MainTabControl.Controls.Add(this.BotsTab);
        this.MainTabControl.Controls.Add(this.BotGroupsPage);
        this.MainTabControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.MainTabControl.Location = new System.Drawing.Point(0, 0);
        this.MainTabControl.Name = ResourceStringLoader.GetString(-1425471329);
        this.MainTabControl.Padding = new System.Windows.Forms.Padding(4, 4, 4, 29);
        this.MainTabControl.Selectable = true;
        this.MainTabControl.SelectedIndex = 0;
        this.MainTabControl.Size = new System.Drawing.Size(671, 260);
        this.MainTabControl.TabAlign = global::Nevron.UI.WinForm.Controls.TabAlign.Bottom;
        this.MainTabControl.TabIndex = 0;
        this.MainTabControl.SelectedTabChanged += new global::System.EventHandler(this.UpdateResponseView);
        // 
        // ConditionsPage
        // 
        this.ConditionsPage.Controls.Add(this.NGroupBoxEx1);
        this.ConditionsPage.Location = new System.Drawing.Point(4, 4);
        this.ConditionsPage.Name = ResourceStringLoader.GetString(-1425471375);
        this.ConditionsPage.Size = new System.Drawing.Size(663, 227);
        this.ConditionsPage.TabIndex = 1;
        this.ConditionsPage.Text = ResourceStringLoader.GetString(-1425471420);
        // 
        // NGroupBoxEx1
        // 
        this.NGroupBoxEx1.Controls.Add(this.ConditionsView);
        this.NGroupBoxEx1.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBoxEx1.HeaderItem.Text = ResourceStringLoader.GetString(-1425471403);
        this.NGroupBoxEx1.Location = new System.Drawing.Point(0, 0);
        this.NGroupBoxEx1.Name = ResourceStringLoader.GetString(-1425471440);
        this.NGroupBoxEx1.Size = new System.Drawing.Size(663, 227);
        this.NGroupBoxEx1.TabIndex = 0;
        // 
        // ConditionsView
        // 
        this.ConditionsView.SetBotGroups(null);
        this.ConditionsView.SetConditions(null);
        this.ConditionsView.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ConditionsView.Enabled = false;
        this.ConditionsView.Location = new System.Drawing.Point(1, 38);
        this.ConditionsView.MinimumSize = new System.Drawing.Size(590, 2);
        this.ConditionsView.Name = ResourceStringLoader.GetString(-1425471486);
        this.ConditionsView.SetResponse(null);
        this.ConditionsView.Size = new System.Drawing.Size(656, 183);
        this.ConditionsView.TabIndex = 2;
        this.ConditionsView.SetConditionOwner(null);
        this.ConditionsView.SetTriggers(null);
        this.ConditionsView.AddParameterInvoked(new ConditionEditor.ParameterInvokedHandler(this.OnResponseAdded));
        this.ConditionsView.AddChanged(new System.EventHandler(this.UpdateEditMenu));
        this.ConditionsView.EnabledChanged += new global::System.EventHandler(this.SyncChangeResponseCommand);
        this.ConditionsView.AddKeyPressed(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.ConditionsView.AddLeft(new System.EventHandler(this.DisableEditMenu));
        this.ConditionsView.AddItemChangedHandler(new ResponseEditorBase.ItemChangedHandler(this.OnUpdateObjectSelection));
        this.ConditionsView.AddItemAddedHandler(new ResponseEditorBase.ItemAddedHandler(this.OnUpdateObjectSelection));
        this.ConditionsView.AddItemRemovedHandler(new ResponseEditorBase.ItemRemovedHandler(this.OnUpdateObjectSelection));
        this.ConditionsView.AddConditionChanged(new ConditionEditor.ConditionChangedHandler(this.SetCondition));
        this.ConditionsView.AddDataChangedHandler(new System.EventHandler(this.OnEditorDataChanged));
        // 
        // EffectsPage
        // 
        this.EffectsPage.Controls.Add(this.NGroupBoxEx3);
        this.EffectsPage.Location = new System.Drawing.Point(4, 4);
        this.EffectsPage.Name = ResourceStringLoader.GetString(-1425471476);
        this.EffectsPage.Size = new System.Drawing.Size(663, 227);
        this.EffectsPage.TabIndex = 2;
        this.EffectsPage.Text = ResourceStringLoader.GetString(-1425466759);
        // 
        // NGroupBoxEx3
        // 
        this.NGroupBoxEx3.Controls.Add(this.EffectsView);
        this.NGroupBoxEx3.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBoxEx3.HeaderItem.Text = ResourceStringLoader.GetString(-1425471460);
        this.NGroupBoxEx3.Location = new System.Drawing.Point(0, 0);
        this.NGroupBoxEx3.Name = ResourceStringLoader.GetString(-1425470988);
        this.NGroupBoxEx3.Size = new System.Drawing.Size(663, 227);
        this.NGroupBoxEx3.TabIndex = 1;
        // 
        // EffectsView
        // 
        this.EffectsView.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.EffectsView.SetEffects(null);
        this.EffectsView.Enabled = false;
        this.EffectsView.Location = new System.Drawing.Point(1, 38);
        this.EffectsView.MinimumSize = new System.Drawing.Size(590, 2);
        this.EffectsView.Name = ResourceStringLoader.GetString(-1425471036);
        this.EffectsView.SetResponse(null);
        this.EffectsView.Size = new System.Drawing.Size(656, 183);
        this.EffectsView.TabIndex = 2;
        this.EffectsView.SetConditionOwner(null);
        this.EffectsView.SetTriggers(null);
        this.EffectsView.AddStringItemHandler(new BotListControl.StringItemHandler(this.OnItemRenamed));
        this.EffectsView.AddEnteredHandler(new System.EventHandler(this.UpdateEditMenu));
        this.EffectsView.EnabledChanged += new global::System.EventHandler(this.SyncChangeResponseAlt);
        this.EffectsView.AddKeyUpHandler(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.EffectsView.AddLeftHandler(new System.EventHandler(this.DisableEditMenu));
        this.EffectsView.AddItemChangedHandler(new ResponseEditorBase.ItemChangedHandler(this.OnUpdateObjectSelection));
        this.EffectsView.AddItemAddedHandler(new ResponseEditorBase.ItemAddedHandler(this.OnUpdateObjectSelection));
        this.EffectsView.AddItemRemovedHandler(new ResponseEditorBase.ItemRemovedHandler(this.OnUpdateObjectSelection));
        this.EffectsView.AddDataChangedHandler(new System.EventHandler(this.OnEditorDataChanged));
        this.EffectsView.AddItemSelectHandler(new BotListControl.ItemSelectHandler(this.SetEffect));
        // 
        // VariablesTab
        // 
        this.VariablesTab.Controls.Add(this.NGroupBoxEx4);
        this.VariablesTab.Location = new System.Drawing.Point(4, 4);
        this.VariablesTab.Name = ResourceStringLoader.GetString(-1425471026);
        this.VariablesTab.Size = new System.Drawing.Size(663, 227);
        this.VariablesTab.TabIndex = 4;
        this.VariablesTab.Text = ResourceStringLoader.GetString(-1425471072);
        // 
        // NGroupBoxEx4
        // 
        this.NGroupBoxEx4.Controls.Add(this.VariablesView);
        this.NGroupBoxEx4.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBoxEx4.HeaderItem.Text = ResourceStringLoader.GetString(-1425471056);
        this.NGroupBoxEx4.Location = new System.Drawing.Point(0, 0);
        this.NGroupBoxEx4.Name = ResourceStringLoader.GetString(-1425471094);
        this.NGroupBoxEx4.Size = new System.Drawing.Size(663, 227);
        this.NGroupBoxEx4.TabIndex = 1;
        // 
        // VariablesView
        // 
        this.VariablesView.AutoSize = true;
        this.VariablesView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.VariablesView.Dock = global::System.Windows.Forms.DockStyle.Bottom;
        this.VariablesView.Enabled = false;
        this.VariablesView.Location = new System.Drawing.Point(1, 96);
        this.VariablesView.MinimumSize = new System.Drawing.Size(590, 103);
        this.VariablesView.Name = ResourceStringLoader.GetString(-1425471076);
        this.VariablesView.SetResponse(null);
        this.VariablesView.Size = new System.Drawing.Size(656, 125);
        this.VariablesView.TabIndex = 2;
        this.VariablesView.SetOwner(null);
        this.VariablesView.SetVariables(null);
        this.VariablesView.AddEnteredHandler(new System.EventHandler(this.UpdateEditMenu));
        this.VariablesView.AddKeyReleasedHandler(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.VariablesView.AddLeftHandler(new System.EventHandler(this.DisableEditMenu));
        this.VariablesView.AddItemAddedHandler(new ResponseEditorBase.ItemAddedHandler(this.OnUpdateObjectSelection));
        this.VariablesView.AddItemRemovedHandler(new ResponseEditorBase.ItemRemovedHandler(this.OnUpdateObjectSelection));
        this.VariablesView.AddDataChangedHandler(new System.EventHandler(this.OnEditorDataChanged));
        // 
        // TriggersTab
        // 
        this.TriggersTab.Controls.Add(this.NGroupBoxEx2);
        this.TriggersTab.Location = new System.Drawing.Point(4, 4);
        this.TriggersTab.Name = ResourceStringLoader.GetString(-1425471130);
        this.TriggersTab.Size = new System.Drawing.Size(663, 227);
        this.TriggersTab.TabIndex = 3;
        this.TriggersTab.Text = ResourceStringLoader.GetString(-1425471113);
        // 
        // NGroupBoxEx2
        // 
        this.NGroupBoxEx2.Controls.Add(this.TriggersView);
        this.NGroupBoxEx2.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBoxEx2.HeaderItem.Text = ResourceStringLoader.GetString(-1425471162);
        this.NGroupBoxEx2.Location = new System.Drawing.Point(0, 0);
        this.NGroupBoxEx2.Name = ResourceStringLoader.GetString(-1425471137);
        this.NGroupBoxEx2.Size = new System.Drawing.Size(663, 227);
        this.NGroupBoxEx2.TabIndex = 1;
        // 
        // TriggersView
        // 
        this.TriggersView.SetConditions(null);
        this.TriggersView.Dock = global::System.Windows.Forms.DockStyle.Bottom;
        this.TriggersView.SetEffects(null);
        this.TriggersView.Enabled = false;
        this.TriggersView.Location = new System.Drawing.Point(1, 96);
        this.TriggersView.MaximumSize = new System.Drawing.Size(0, 125);
        this.TriggersView.MinimumSize = new System.Drawing.Size(590, 2);
        this.TriggersView.Name = ResourceStringLoader.GetString(-1425471184);
        this.TriggersView.SetResponse(null);
        this.TriggersView.Size = new System.Drawing.Size(656, 125);
        this.TriggersView.TabIndex = 2;
        this.TriggersView.SetVariables(null);
        this.TriggersView.AddEnteredHandler(new System.EventHandler(this.UpdateEditMenu));
        this.TriggersView.AddConditionChangedHandler(new ResponseEditorBase.ItemChangedHandler(this.OnUpdateObjectSelection));
        this.TriggersView.AddKeyUpHandler(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.TriggersView.AddItemRemovedHandler(new ResponseEditorBase.ItemRemovedHandler(this.OnUpdateObjectSelection));
        this.TriggersView.AddLeftHandler(new System.EventHandler(this.DisableEditMenu));
        this.TriggersView.AddItemAddedHandler(new ResponseEditorBase.ItemAddedHandler(this.OnUpdateObjectSelection));
        this.TriggersView.AddEffectChangedHandler(new ResponseEditorBase.ItemChangedHandler(this.OnUpdateObjectSelection));
        this.TriggersView.AddConditionHandler(new ConditionOwner.ConditionHandler(this.OnResponseEdited));
        this.TriggersView.AddDataChangedHandler(new System.EventHandler(this.OnEditorDataChanged));
        this.TriggersView.AddConditionRequestHandler(new ConditionOwner.ConditionHandler(this.OnResponseSelected));
        // 
        // BotsTab
        // 
        this.BotsTab.Controls.Add(this.NGroupBoxEx5);
        this.BotsTab.Location = new System.Drawing.Point(4, 4);
        this.BotsTab.Name = ResourceStringLoader.GetString(-1425471174);
        this.BotsTab.Size = new System.Drawing.Size(663, 227);
        this.BotsTab.TabIndex = 5;
        this.BotsTab.Text = ResourceStringLoader.GetString(-1425471225);
        // 
        // NGroupBoxEx5
        // 
        this.NGroupBoxEx5.Controls.Add(this.leftPanel);
        this.NGroupBoxEx5.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBoxEx5.HeaderItem.Text = ResourceStringLoader.GetString(-1425471214);
        this.NGroupBoxEx5.Location = new System.Drawing.Point(0, 0);
        this.NGroupBoxEx5.Name = ResourceStringLoader.GetString(-1425470745);
        this.NGroupBoxEx5.Size = new System.Drawing.Size(663, 227);
        this.NGroupBoxEx5.TabIndex = 1;
        // 
        // leftPanel
        // 
        this.leftPanel.Controls.Add(this.BotsView);
        this.leftPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.leftPanel.Location = new System.Drawing.Point(1, 38);
        this.leftPanel.Name = ResourceStringLoader.GetString(-1425470732);
        this.leftPanel.Size = new System.Drawing.Size(656, 183);
        this.leftPanel.TabIndex = 3;
        this.leftPanel.Text = ResourceStringLoader.GetString(-1425470782);
        // 
        // BotsView
        // 
        this.BotsView.AutoSize = true;
        this.BotsView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.BotsView.Dock = global::System.Windows.Forms.DockStyle.Bottom;
        this.BotsView.Enabled = false;
        this.BotsView.Location = new System.Drawing.Point(0, 56);
        this.BotsView.MinimumSize = new System.Drawing.Size(590, 2);
        this.BotsView.Name = ResourceStringLoader.GetString(-1425470766);
        this.BotsView.SetResponse(null);
        this.BotsView.Size = new System.Drawing.Size(654, 125);
        this.BotsView.TabIndex = 3;
        this.BotsView.AddNameChangedHandler(new telvevik.StringEventHandler(this.OnItemRenamed));
        this.BotsView.AddEnteredHandler(new System.EventHandler(this.UpdateEditMenu));
        this.BotsView.AddKeyUpHandler(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.BotsView.AddLeftHandler(new System.EventHandler(this.DisableEditMenu));
        this.BotsView.AddNameRequestHandler(new telvevik.StringEventHandler(this.OnUpdateErrorMessage));
        this.BotsView.AddItemAddedHandler(new ResponseEditorBase.ItemAddedHandler(this.OnUpdateObjectSelection));
        this.BotsView.AddBooleanChangedHandler(new telvevik.BooleanEventHandler(this.OnUpdateDirty));
        this.BotsView.AddItemRemovedHandler(new ResponseEditorBase.ItemRemovedHandler(this.OnUpdateObjectSelection));
        this.BotsView.AddDataChangedHandler(new System.EventHandler(this.OnEditorDataChanged));
        // 
        // BotGroupsPage
        // 
        this.BotGroupsPage.Controls.Add(this.NGroupBoxEx6);
        this.BotGroupsPage.Location = new System.Drawing.Point(4, 4);
        this.BotGroupsPage.Name = ResourceStringLoader.GetString(-1425470756);
        this.BotGroupsPage.Size = new System.Drawing.Size(663, 227);
        this.BotGroupsPage.TabIndex = 6;
        this.BotGroupsPage.Text = ResourceStringLoader.GetString(-1425470802);
        // 
        // NGroupBoxEx6
        // 
        this.NGroupBoxEx6.Controls.Add(this.rightPanel);
        this.NGroupBoxEx6.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.NGroupBoxEx6.HeaderItem.Text = ResourceStringLoader.GetString(-1425470785);
        this.NGroupBoxEx6.Location = new System.Drawing.Point(0, 0);
        this.NGroupBoxEx6.Name = ResourceStringLoader.GetString(-1425470822);
        this.NGroupBoxEx6.Size = new System.Drawing.Size(663, 227);
        this.NGroupBoxEx6.TabIndex = 1;
        // 
        // rightPanel
        // 
        this.rightPanel.Controls.Add(this.BotGroupsView);
        this.rightPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.rightPanel.Location = new System.Drawing.Point(1, 38);
        this.rightPanel.Name = ResourceStringLoader.GetString(-1425470868);
        this.rightPanel.Size = new System.Drawing.Size(656, 183);
        this.rightPanel.TabIndex = 3;
        this.rightPanel.Text = ResourceStringLoader.GetString(-1425470782);
        // 
        // BotGroupsView
        // 
        this.BotGroupsView.SetBotCollection(null);
        this.BotGroupsView.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.BotGroupsView.Enabled = false;
        this.BotGroupsView.Location = new System.Drawing.Point(0, 0);
        this.BotGroupsView.MinimumSize = new System.Drawing.Size(590, 2);
        this.BotGroupsView.Name = ResourceStringLoader.GetString(-1425470849);
        this.BotGroupsView.SetResponse(null);
        this.BotGroupsView.Size = new System.Drawing.Size(654, 181);
        this.BotGroupsView.TabIndex = 3;
        this.BotGroupsView.AddEnterListener(new System.EventHandler(this.UpdateEditMenu));
        this.BotGroupsView.AddKeyUpListener(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.BotGroupsView.AddLeaveListener(new System.EventHandler(this.DisableEditMenu));
        this.BotGroupsView.AddItemChangedHandler(new ResponseEditorBase.ItemChangedHandler(this.OnUpdateObjectSelection));
        this.BotGroupsView.AddItemAddedHandler(new ResponseEditorBase.ItemAddedHandler(this.OnUpdateObjectSelection));
        this.BotGroupsView.AddItemSelectedListener(new telvevik.StringEventHandler(this.OnItemSelected));
        this.BotGroupsView.AddItemRemovedHandler(new ResponseEditorBase.ItemRemovedHandler(this.OnUpdateObjectSelection));
        this.BotGroupsView.AddItemDeselectedListener(new telvevik.StringEventHandler(this.OnItemDeselected));
        this.BotGroupsView.AddDataChangedHandler(new System.EventHandler(this.OnEditorDataChanged));
        // 
        // StatusLabel
        // 
        this.StatusLabel.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.StatusLabel.Font = new System.Drawing.Font(ResourceStringLoader.GetString(-1425467698), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.StatusLabel.Location = new System.Drawing.Point(0, 0);
        this.StatusLabel.Name = ResourceStringLoader.GetString(-1425470902);
        this.StatusLabel.Size = new System.Drawing.Size(671, 380);
        this.StatusLabel.TabIndex = 4;
        this.StatusLabel.Text = ResourceStringLoader.GetString(-1425470881);
        this.StatusLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // CodeTab
        // 
        this.CodeTab.Controls.Add(this.ResponseSplitContainer);
        this.CodeTab.Location = new System.Drawing.Point(4, 29);
        this.CodeTab.Name = ResourceStringLoader.GetString(-1425470479);
        this.CodeTab.Size = new System.Drawing.Size(671, 380);
        this.CodeTab.TabIndex = 2;
        this.CodeTab.Text = ResourceStringLoader.GetString(-1425470522);
        // 
        // ResponseSplitContainer
        // 
        this.ResponseSplitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ResponseSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.ResponseSplitContainer.Name = ResourceStringLoader.GetString(-1425470501);
        this.ResponseSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // ResponseSplitContainer.Panel1
        // 
        this.ResponseSplitContainer.Panel1.Controls.Add(this.ScriptEditor);
        // 
        // ResponseSplitContainer.Panel2
        // 
        this.ResponseSplitContainer.Panel2.Controls.Add(this.ErrorListView);
        this.ResponseSplitContainer.Size = new System.Drawing.Size(671, 380);
        this.ResponseSplitContainer.SplitterDistance = 253;
        this.ResponseSplitContainer.TabIndex = 1;
        // 
        // ScriptEditor
        // 
        this.ScriptEditor.BackColor = global::System.Drawing.Color.White;
        this.ScriptEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.ScriptEditor.SetText(string.Empty);
        this.ScriptEditor.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ScriptEditor.SetHighlightingDisabled(false);
        this.ScriptEditor.Location = new System.Drawing.Point(0, 0);
        this.ScriptEditor.Name = ResourceStringLoader.GetString(-1425470544);
        this.ScriptEditor.Padding = new System.Windows.Forms.Padding(50, 0, 0, 0);
        this.ScriptEditor.SetSelectedText(string.Empty);
        this.ScriptEditor.SetSelectionLength(0);
        this.ScriptEditor.SetSelectionStart(0);
        this.HelpProvider1.SetShowHelp(this.ScriptEditor, true);
        this.ScriptEditor.Size = new System.Drawing.Size(671, 253);
        this.ScriptEditor.TabIndex = 0;
        this.ScriptEditor.AddContentChangedHandler(new System.EventHandler(this.UpdateUndoRedoState));
        this.ScriptEditor.AddViewChangedHandler(new System.EventHandler(this.UpdateStatusCounts));
        this.ScriptEditor.AddKeyReleasedHandler(new global::System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.ScriptEditor.AddEnteredHandler(new System.EventHandler(this.UpdateEditMenu));
        this.ScriptEditor.Leave += new global::System.EventHandler(this.DisableFindReplace);
        this.ScriptEditor.Enter += new global::System.EventHandler(this.ToggleFindReplace);
        this.ScriptEditor.AddLeftHandler(new System.EventHandler(this.DisableEditMenu));
        // 
        // ErrorListView
        // 
        this.ErrorListView.AlternateRowColorBackColor = global::System.Drawing.Color.Empty;
        this.ErrorListView.BackColor = global::System.Drawing.Color.FromArgb(245, 245, 245);
        this.ErrorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderName,
            this.columnHeaderType,
            this.columnHeaderLoadSync});
        this.ErrorListView.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ErrorListView.ForeColor = global::System.Drawing.Color.FromArgb(0, 0, 0);
        this.ErrorListView.Location = new System.Drawing.Point(0, 0);
        this.ErrorListView.Name = ResourceStringLoader.GetString(-1425470535);
        this.ErrorListView.Size = new System.Drawing.Size(671, 123);
        this.ErrorListView.TabIndex = 0;
        this.ErrorListView.UseCompatibleStateImageBehavior = false;
        this.ErrorListView.View = System.Windows.Forms.View.Details;
        // 
        // columnHeaderID
        // 
        this.columnHeaderID.Text = "";
        this.columnHeaderID.Width = 25;
        // 
        // columnHeaderName
        // 
        this.columnHeaderName.Text = ResourceStringLoader.GetString(-1425470583);
        this.columnHeaderName.Width = 400;
        // 
        // columnHeaderType
        // 
        this.columnHeaderType.Text = ResourceStringLoader.GetString(-1425470565);
        // 
        // columnHeaderLoadSync
        // 
        this.columnHeaderLoadSync.Text = ResourceStringLoader.GetString(-1425470618);
        // 
        // logTab
        // 
        this.logTab.Controls.Add(this.txtDebugger);
        this.logTab.Location = new System.Drawing.Point(4, 29);
        this.logTab.Name = ResourceStringLoader.GetString(-1425470605);
        this.logTab.Size = new System.Drawing.Size(671, 380);
        this.logTab.TabIndex = 7;
        this.logTab.Text = ResourceStringLoader.GetString(-1425472445);
        // 
        // txtDebugger
        // 
        this.txtDebugger.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.txtDebugger.Location = new System.Drawing.Point(0, 0);
        this.txtDebugger.Multiline = true;
        this.txtDebugger.Name = ResourceStringLoader.GetString(-1425470650);
        this.txtDebugger.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.txtDebugger.Size = new System.Drawing.Size(671, 380);
        this.txtDebugger.TabIndex = 0;
        // 
        // BotGroupsTab
        // 
        this.BotGroupsTab.Location = new System.Drawing.Point(4, 29);
        this.BotGroupsTab.Name = ResourceStringLoader.GetString(-1425470631);
        this.BotGroupsTab.Size = new System.Drawing.Size(671, 380);
        this.BotGroupsTab.TabIndex = 3;
        this.BotGroupsTab.Text = ResourceStringLoader.GetString(-1425472399);
        // 
        // effectsTab
        // 
        this.effectsTab.Location = new System.Drawing.Point(4, 29);
        this.effectsTab.Name = ResourceStringLoader.GetString(-1425470676);
        this.effectsTab.Size = new System.Drawing.Size(671, 380);
        this.effectsTab.TabIndex = 4;
        this.effectsTab.Text = ResourceStringLoader.GetString(-1425470658);
        // 
        // variablesTab
        // 
        this.variablesTab.Location = new System.Drawing.Point(4, 29);
        this.variablesTab.Name = ResourceStringLoader.GetString(-1425470706);
        this.variablesTab.Size = new System.Drawing.Size(671, 380);
        this.variablesTab.TabIndex = 5;
        this.variablesTab.Text = ResourceStringLoader.GetString(-1425472368);
        // 
        // botsTab
        // 
        this.botsTab.Location = new System.Drawing.Point(4, 29);
        this.botsTab.Name = ResourceStringLoader.GetString(-1425470692);
        this.botsTab.Size = new System.Drawing.Size(671, 380);
        this.botsTab.TabIndex = 6;
        this.botsTab.Text = ResourceStringLoader.GetString(-1425472353);
        // 
        // NTabPage12
        // 
        this.NTabPage12.Controls.Add(this.ucHttpDebug);
        this.NTabPage12.Location = new System.Drawing.Point(4, 29);
        this.NTabPage12.Name = ResourceStringLoader.GetString(-1425459986);
        this.NTabPage12.Size = new System.Drawing.Size(671, 380);
        this.NTabPage12.TabIndex = 8;
        this.NTabPage12.Text = ResourceStringLoader.GetString(-1425460027);
        // 
        // ucHttpDebug
        // 
        this.ucHttpDebug.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.ucHttpDebug.Location = new System.Drawing.Point(0, 0);
        this.ucHttpDebug.Name = ResourceStringLoader.GetString(-1425460005);
        this.ucHttpDebug.Size = new System.Drawing.Size(671, 380);
        this.ucHttpDebug.TabIndex = 0;
        this.ucHttpDebug.AddKeyHandler(new System.Windows.Forms.KeyEventHandler(this.OnKeyUp));
        this.ucHttpDebug.AddActivatedHandler(new System.EventHandler(this.UpdateEditMenu));
        this.ucHttpDebug.AddDeactivatedHandler(new System.EventHandler(this.DisableEditMenu));
        // 
        // refreshTimer
        // 
        this.refreshTimer.Tick += new global::System.EventHandler(this.StartBotWorker);
        // 
        // SaveFileDialog
        // 
        this.SaveFileDialog.DefaultExt = ResourceStringLoader.GetString(-1425460050);
        this.SaveFileDialog.Filter = ResourceStringLoader.GetString(-1425460039);
        this.SaveFileDialog.Tag = ResourceStringLoader.GetString(-1425460182);
        // 
        // dlgAbrir
        // 
        this.dlgAbrir.AddExtension = false;
        this.dlgAbrir.Filter = ResourceStringLoader.GetString(-1425459765);
        // 
        // importFileDialog
        // 
        this.importFileDialog.AddExtension = false;
        this.importFileDialog.Filter = ResourceStringLoader.GetString(-1425459912);
        // 
        // pnlMain
        // 
        this.pnlMain.Controls.Add(this.lblMain);
        this.pnlMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.pnlMain.Location = new System.Drawing.Point(0, 0);
        this.pnlMain.Name = ResourceStringLoader.GetString(-1425459938);
        this.pnlMain.Size = new System.Drawing.Size(679, 435);
        this.pnlMain.TabIndex = 9;
        this.pnlMain.Visible = false;
        // 
        // lblMain
        // 
        this.lblMain.BackColor = global::System.Drawing.Color.Silver;
        this.lblMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
        this.lblMain.Font = new System.Drawing.Font(ResourceStringLoader.GetString(-1425467698), 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblMain.Location = new System.Drawing.Point(0, 0);
        this.lblMain.Name = ResourceStringLoader.GetString(-1425459473);
        this.lblMain.Size = new System.Drawing.Size(679, 435);
        this.lblMain.TabIndex = 0;
        this.lblMain.Text = ResourceStringLoader.GetString(-1425459520);
        this.lblMain.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // botWorker
        // 
        this.botWorker.WorkerSupportsCancellation = true;
        this.botWorker.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.LoadResponsesWorker);
        // 
        // commandBarsManager1
        // 
        this.commandBarsManager1.ParentControl = this;
        this.commandBarsManager1.Toolbars.Add(this.mainMenu);
        this.commandBarsManager1.Toolbars.Add(this.MainToolbar);
        // 
        // mainMenu
        // 
        this.mainMenu.AutoDropDownDelay = false;
        this.mainMenu.BackgroundType = global::Nevron.UI.WinForm.Controls.BackgroundType.Solid;
        this.mainMenu.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.cmdArchivo,
            this.cmdEditar,
            this.cmdVer,
            this.cmdHerramientas,
            this.cmdRun,
            this.cmdLoad,
            this.cmdTools,
            this.cmdAyuda});
        this.mainMenu.DefaultCommandStyle = global::Nevron.UI.WinForm.Controls.CommandStyle.TextOnly;
        this.mainMenu.DefaultLocation = new global::System.Drawing.Point(0, 0);
        this.mainMenu.HasBorder = false;
        this.mainMenu.HasGripper = false;
        this.mainMenu.HasPendantCommand = false;
        this.mainMenu.Name = ResourceStringLoader.GetString(-1425459503);
        this.mainMenu.PrefferedRowIndex = 0;
        this.mainMenu.RowIndex = 0;
        this.mainMenu.ShowTooltips = false;
        this.mainMenu.Text = ResourceStringLoader.GetString(-1425459489);
        // 
        // MainToolbar
        // 
        this.MainToolbar.Commands.AddRange(new global::Nevron.UI.WinForm.Controls.NCommand[] {
            this.tbNew,
            this.tbOpen,
            this.tbSave,
            this.tbCut,
            this.tbCopy,
            this.tbPaste,
            this.tbUndo,
            this.tbRedo,
            this.tbAdd,
            this.tbRemove,
            this.tbCopyItem,
            this.tbRename,
            this.tbRefresh,
            this.tbRunEngine,
            this.tbPause,
            this.tbStop,
            this.tbRestart,
            this.tbAction1,
            this.tbAction2,
            this.tbAction3,
            this.tbAction4,
            this.tbAction5,
            this.tbHelp});
        this.MainToolbar.DefaultLocation = new global::System.Drawing.Point(1, 26);
        this.MainToolbar.HasBorder = false;
        this.MainToolbar.HasGripper = false;
        this.MainToolbar.HasPendantCommand = false;
        this.MainToolbar.Name = ResourceStringLoader.GetString(-1425459538);
        this.MainToolbar.PrefferedRowIndex = 1;
        this.MainToolbar.RowIndex = 1;
        this.MainToolbar.Text = ResourceStringLoader.GetString(-1425459524);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(679, 435);
        this.Controls.Add(this.MainTabs);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.pnlMain);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStringLoader.GetString(-1425459573))));
        this.KeyPreview = true;
        this.Name = ResourceStringLoader.GetString(-1425459556);
        this.Text = ResourceStringLoader.GetString(-1425465413);
        this.Load += new global::System.EventHandler(this.frmPrincipal_Load);
        this.EnabledChanged += new global::System.EventHandler(this.UpdateBusyOverlay);
        this.Shown += new global::System.EventHandler(this.LoadLastFile);
        this.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.OnKeyShortcut);
        this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.ConfirmClose);
        this.lblStatus.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.StatusPanel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusPanelSecond)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusPanelFirst)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbpProgBar)).EndInit();
        this.MainTabs.ResumeLayout(false);
        this.ResponsesTab.ResumeLayout(false);
        this.MainSplitContainer.Panel1.ResumeLayout(false);
        this.MainSplitContainer.Panel2.ResumeLayout(false);
        this.MainSplitContainer.ResumeLayout(false);
        this.ListSplitContainer.Panel1.ResumeLayout(false);
        this.ListSplitContainer.Panel2.ResumeLayout(false);
        this.ListSplitContainer.ResumeLayout(false);
        this.Panel2.ResumeLayout(false);
        this.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBox1)).EndInit();
        this.NGroupBox1.ResumeLayout(false);
        this.MainTabControl.ResumeLayout(false);
        this.ConditionsPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx1)).EndInit();
        this.NGroupBoxEx1.ResumeLayout(false);
        this.EffectsPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx3)).EndInit();
        this.NGroupBoxEx3.ResumeLayout(false);
        this.VariablesTab.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx4)).EndInit();
        this.NGroupBoxEx4.ResumeLayout(false);
        this.NGroupBoxEx4.PerformLayout();
        this.TriggersTab.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx2)).EndInit();
        this.NGroupBoxEx2.ResumeLayout(false);
        this.BotsTab.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx5)).EndInit();
        this.NGroupBoxEx5.ResumeLayout(false);
        this.leftPanel.ResumeLayout(false);
        this.leftPanel.PerformLayout();
        this.BotGroupsPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.NGroupBoxEx6)).EndInit();
        this.NGroupBoxEx6.ResumeLayout(false);
        this.rightPanel.ResumeLayout(false);
        this.CodeTab.ResumeLayout(false);
        this.ResponseSplitContainer.Panel1.ResumeLayout(false);
        this.ResponseSplitContainer.Panel2.ResumeLayout(false);
        this.ResponseSplitContainer.ResumeLayout(false);
        this.logTab.ResumeLayout(false);
        this.NTabPage12.ResumeLayout(false);
        this.pnlMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.commandBarsManager1)).EndInit();
        this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.NotifyIcon notyIcon;
    internal Nevron.UI.WinForm.Controls.NPopupNotify popupNotify;
    internal Nevron.UI.WinForm.Controls.NCommand cmdArchivo;
    internal Nevron.UI.WinForm.Controls.NCommand cmdNuevo;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAbrir;
    internal Nevron.UI.WinForm.Controls.NCommand cmdGuardar;
    internal Nevron.UI.WinForm.Controls.NCommand cmdGuardarComo;
    internal Nevron.UI.WinForm.Controls.NCommand cmdSalir;
    internal Nevron.UI.WinForm.Controls.NCommand cmdEditar;
    internal Nevron.UI.WinForm.Controls.NCommand cmdDeshacer;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRehacer;
    internal Nevron.UI.WinForm.Controls.NCommand Cut;
    internal Nevron.UI.WinForm.Controls.NCommand Copy;
    internal Nevron.UI.WinForm.Controls.NCommand cmdPaste;
    internal Nevron.UI.WinForm.Controls.NCommand cmdSelectAll;
    internal Nevron.UI.WinForm.Controls.NCommand cmdInverterSelec;
    internal Nevron.UI.WinForm.Controls.NCommand cmdBuscar;
    internal Nevron.UI.WinForm.Controls.NCommand cmdVer;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowResponsesTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowConditionsPage;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowEffectsPage;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowVariablesPage;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowTriggersPage;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowBotsPage;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowBotGroupsPage;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowCodeTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowEffectsTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowVariablesTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowBotsTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowBotGroupsTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowLogTab;
    internal Nevron.UI.WinForm.Controls.NCommand cmdSettings;
    internal Nevron.UI.WinForm.Controls.NCommand cmdStartupOption;
    internal Nevron.UI.WinForm.Controls.NCommand cmdViewOptions;
    internal Nevron.UI.WinForm.Controls.NCommand highlightingCommand;
    internal Nevron.UI.WinForm.Controls.NCommand cmdHerramientas;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAdd;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRemove;
    internal Nevron.UI.WinForm.Controls.NCommand cmdCopyItem;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRename;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRefresh;
    internal Nevron.UI.WinForm.Controls.NCommand EditCommand;
    internal Nevron.UI.WinForm.Controls.NCommand cmdProperties;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRun;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRunEngine;
    internal Nevron.UI.WinForm.Controls.NCommand cmdPause;
    internal Nevron.UI.WinForm.Controls.NCommand cmdStop;
    internal Nevron.UI.WinForm.Controls.NCommand cmdRestart;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAction1;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAction2;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAction3;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAction4;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAction5;
    internal Nevron.UI.WinForm.Controls.NCommand cmdLoad;
    internal Nevron.UI.WinForm.Controls.NCommand cmdLoadResponses;
    internal Nevron.UI.WinForm.Controls.NCommand cmdReloadResponses;
    internal Nevron.UI.WinForm.Controls.NCommand cmdTools;
    internal Nevron.UI.WinForm.Controls.NCommand cmdShowLog;
    internal Nevron.UI.WinForm.Controls.NCommand cmdImport;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAyuda;
    internal Nevron.UI.WinForm.Controls.NCommand cmdHelpContents;
    internal Nevron.UI.WinForm.Controls.NCommand cmdUpdates;
    internal Nevron.UI.WinForm.Controls.NCommand cmdCheckUpdates;
    internal Nevron.UI.WinForm.Controls.NCommand cmdUpdateWebsite;
    internal Nevron.UI.WinForm.Controls.NCommand cmdSupport;
    internal Nevron.UI.WinForm.Controls.NCommand cmdLinks;
    internal Nevron.UI.WinForm.Controls.NCommand cmdLink1;
    internal Nevron.UI.WinForm.Controls.NCommand cmdLink2;
    internal Nevron.UI.WinForm.Controls.NCommand cmdLink3;
    internal Nevron.UI.WinForm.Controls.NCommand cmdAcercaDe;
    internal Nevron.UI.WinForm.Controls.NCommand tbNew;
    internal Nevron.UI.WinForm.Controls.NCommand tbOpen;
    internal Nevron.UI.WinForm.Controls.NCommand tbSave;
    internal Nevron.UI.WinForm.Controls.NCommand tbCut;
    internal Nevron.UI.WinForm.Controls.NCommand tbCopy;
    internal Nevron.UI.WinForm.Controls.NCommand tbPaste;
    internal Nevron.UI.WinForm.Controls.NCommand tbUndo;
    internal Nevron.UI.WinForm.Controls.NCommand tbRedo;
    internal Nevron.UI.WinForm.Controls.NCommand tbAdd;
    internal Nevron.UI.WinForm.Controls.NCommand tbRemove;
    internal Nevron.UI.WinForm.Controls.NCommand tbCopyItem;
    internal Nevron.UI.WinForm.Controls.NCommand tbRename;
    internal Nevron.UI.WinForm.Controls.NCommand tbRefresh;
    internal Nevron.UI.WinForm.Controls.NCommand tbRunEngine;
    internal Nevron.UI.WinForm.Controls.NCommand tbPause;
    internal Nevron.UI.WinForm.Controls.NCommand tbStop;
    internal Nevron.UI.WinForm.Controls.NCommand tbRestart;
    internal Nevron.UI.WinForm.Controls.NCommand tbAction1;
    internal Nevron.UI.WinForm.Controls.NCommand tbAction2;
    internal Nevron.UI.WinForm.Controls.NCommand tbAction3;
    internal Nevron.UI.WinForm.Controls.NCommand tbAction4;
    internal Nevron.UI.WinForm.Controls.NCommand tbAction5;
    internal Nevron.UI.WinForm.Controls.NCommand tbHelp;
    internal Nevron.UI.WinForm.Controls.NStatusBar lblStatus;
    internal telvevik.controls.MxProgressBar ProgressBar1;
    internal Nevron.UI.WinForm.Controls.NStatusBarPanel StatusPanel;
    internal Nevron.UI.WinForm.Controls.NStatusBarPanel statusPanelSecond;
    internal Nevron.UI.WinForm.Controls.NStatusBarPanel statusPanelFirst;
    internal Nevron.UI.WinForm.Controls.NStatusBarPanel sbpProgBar;
    internal Nevron.UI.WinForm.Controls.NTabControl MainTabs;
    internal Nevron.UI.WinForm.Controls.NTabPage ResponsesTab;
    internal System.Windows.Forms.SplitContainer MainSplitContainer;
    internal System.Windows.Forms.SplitContainer ListSplitContainer;
    internal Nevron.UI.WinForm.Controls.NListBox ResponseList;
    internal System.Windows.Forms.Panel Panel2;
    internal System.Windows.Forms.Panel Panel1;
    internal Nevron.UI.WinForm.Controls.NButton MoveDownButton;
    internal Nevron.UI.WinForm.Controls.NButton MoveUpButton;
    internal Nevron.UI.WinForm.Controls.NButton MoveToBottomButton;
    internal Nevron.UI.WinForm.Controls.NButton MoveToTopButton;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBox1;
    internal Nevron.UI.WinForm.Controls.NTextBox txtLog;
    internal Nevron.UI.WinForm.Controls.NTabControl MainTabControl;
    internal Nevron.UI.WinForm.Controls.NTabPage ConditionsPage;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBoxEx1;
    internal ConditionEditor ConditionsView;
    internal Nevron.UI.WinForm.Controls.NTabPage EffectsPage;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBoxEx3;
    internal BotListControl EffectsView;
    internal Nevron.UI.WinForm.Controls.NTabPage VariablesTab;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBoxEx4;
    internal VariableEditor VariablesView;
    internal Nevron.UI.WinForm.Controls.NTabPage TriggersTab;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBoxEx2;
    internal ConditionOwner TriggersView;
    internal Nevron.UI.WinForm.Controls.NTabPage BotsTab;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBoxEx5;
    internal Nevron.UI.WinForm.Controls.NUIPanel leftPanel;
    internal NameEditor BotsView;
    internal Nevron.UI.WinForm.Controls.NTabPage BotGroupsPage;
    internal Nevron.UI.WinForm.Controls.NGroupBoxEx NGroupBoxEx6;
    internal Nevron.UI.WinForm.Controls.NUIPanel rightPanel;
    internal BotMembershipEditor BotGroupsView;
    internal System.Windows.Forms.Label StatusLabel;
    internal Nevron.UI.WinForm.Controls.NTabPage CodeTab;
    internal System.Windows.Forms.SplitContainer ResponseSplitContainer;
    internal UndoRichTextEditor ScriptEditor;
    internal Nevron.UI.WinForm.Controls.NListView ErrorListView;
    internal System.Windows.Forms.ColumnHeader columnHeaderID;
    internal System.Windows.Forms.ColumnHeader columnHeaderName;
    internal System.Windows.Forms.ColumnHeader columnHeaderType;
    internal System.Windows.Forms.ColumnHeader columnHeaderLoadSync;
    internal Nevron.UI.WinForm.Controls.NTabPage logTab;
    internal Nevron.UI.WinForm.Controls.NTextBox txtDebugger;
    internal Nevron.UI.WinForm.Controls.NTabPage BotGroupsTab;
    internal Nevron.UI.WinForm.Controls.NTabPage effectsTab;
    internal Nevron.UI.WinForm.Controls.NTabPage variablesTab;
    internal Nevron.UI.WinForm.Controls.NTabPage botsTab;
    internal Nevron.UI.WinForm.Controls.NTabPage NTabPage12;
    internal SplitChatView ucHttpDebug;
    internal System.Windows.Forms.HelpProvider HelpProvider1;
    internal System.Windows.Forms.Timer refreshTimer;
    internal System.Windows.Forms.SaveFileDialog SaveFileDialog;
    internal System.Windows.Forms.OpenFileDialog dlgAbrir;
    internal System.Windows.Forms.OpenFileDialog importFileDialog;
    internal System.Windows.Forms.Panel pnlMain;
    internal System.Windows.Forms.Label lblMain;
    internal System.ComponentModel.BackgroundWorker botWorker;
    internal Nevron.UI.WinForm.Controls.NCommandBarsManager commandBarsManager1;
    internal Nevron.UI.WinForm.Controls.NMenuBar mainMenu;
    internal Nevron.UI.WinForm.Controls.NDockingToolbar MainToolbar;
}
