/*
 * Clicking the button shows a command menu at the cursor, with one branch for system variables and
 * one for script functions. The constructor fills both branches. A chosen variable's tooltip text
 * is wrapped on both sides in the same loaded delimiter string. A chosen function is looked up by
 * its caption and turned into its signature. Both results reach subscribers through RaiseMessage.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Nevron.UI.WinForm.Controls;

using telvevik.pikabot.botengine.functions;
using telvevik.pikabot.botengine.variables.system;

public sealed partial class BotCommandPanel : UserControl
{
    /// <summary>
    /// Holds the last cursor position relative to the button, which sets where the menu opens.
    /// </summary>
    private Point _mousePosition;
    private MessageHandler messageHandler;

    public BotCommandPanel()
    {
        InitializeComponent();

        // Index 0 and index 1 follow the order of the commands added in InitializeComponent.
        MenuBuilder.PopulateMenu(typeof(SystemVariable), nContextMenu1.Commands[0].Commands, new CommandEventHandler(SystemVariable_Clicked));
        MenuBuilder.PopulateMenu(typeof(Function), nContextMenu1.Commands[1].Commands, new CommandEventHandler(Function_Clicked));
    }

    private void NButton1_MouseMove(object sender, MouseEventArgs e)
    {
        _mousePosition = e.Location;
    }

    private void NButton1_Click(object sender, EventArgs e)
    {
        Point clientPos = PointToScreen(this.nButton1.Location);
        // Example: a button at screen point (100,200) with the cursor at (30,10) opens the menu at
        // (130,210).
        Point menuPosition = new Point(clientPos.X + _mousePosition.X, clientPos.Y + _mousePosition.Y);

        nContextMenu1.Show(nButton1, menuPosition);
    }

    private void SystemVariable_Clicked(object sender, EventArgs e)
    {
        NCommand command = (NCommand)sender;
        this.RaiseMessage(ResourceStringLoader.GetString(-1425458638) + command.Properties.TooltipText + ResourceStringLoader.GetString(-1425458638));
    }

    private void Function_Clicked(object sender, EventArgs e)
    {
        NCommand command    = (NCommand)sender;
        // The lookup uses the caption text, so captions must match the functions' friendly texts.
        Function function   = Function.FromFriendlyText(command.Properties.Text);

        this.RaiseMessage(function.GetSignature());
    }

    /// <summary>
    /// Synchronized locks the instance, so concurrent adds and removes do not lose handlers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void AddMessageHandler(MessageHandler value)
    {
        messageHandler += value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void RemoveMessageHandler(MessageHandler value)
    {
        messageHandler -= value;
    }
    public delegate void MessageHandler(object sender, string message);

    protected void RaiseMessage(string message)
    {
        // With no subscribers, the message is dropped without notice.
        if (this.messageHandler != null)
        {
            this.messageHandler(this, message);
        }
    }
}
