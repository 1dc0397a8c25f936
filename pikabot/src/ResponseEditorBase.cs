/*
 * The base of the six response editors. It keeps the response being edited and passes out what
 * every editor reports: data edited, an item of another list named (a right-click on a value that
 * names one), items added or removed, and a rename to be checked before it is taken. IsLoading is
 * set by the main window while it fills the editor, so that the filling does not count as an edit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using telvevik.pikabot;
using telvevik.pikabot.botengine;

public class ResponseEditorBase : UserControl
{
    public delegate void ItemChangedHandler(object sender, ResponseType type, int index, string text);
    public delegate void ItemAddedHandler(object sender, ResponseType type, int index, string text);
    public delegate void ItemRemovedHandler(object sender, ResponseType type, int index, string text);
    public delegate void RenameHandler(object sender, string name, Canceller canceller);

    protected Response editedResponse;

    private ItemChangedHandler itemChanged;
    private ItemAddedHandler itemAdded;
    private ItemRemovedHandler itemRemoved;
    private EventHandler dataChanged;
    private RenameHandler renaming;

    public bool IsLoading { get; set; }

    public virtual Response GetResponse()
    {
        return editedResponse;
    }

    /// <summary>
    /// Shows value, or empties the editor for null. Editors override it to fill their fields and
    /// call this first.
    /// </summary>
    public virtual void SetResponse(Response value)
    {
        editedResponse = value;
    }

    /// <summary>
    /// Raised for every edit of the response, except while the main window loads the editor.
    /// </summary>
    protected void OnChanged()
    {
        if (!IsLoading && dataChanged != null)
        {
            dataChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Tells the main window that the user picked an item of another list, to show it.
    /// </summary>
    protected void OnChanging(ResponseType type, int index, string text)
    {
        if (itemChanged != null)
        {
            itemChanged(this, type, index, text);
        }
    }

    /// <summary>
    /// Whether anyone listens for OnChanging, so a right-click has somewhere to go.
    /// </summary>
    protected bool RightClickCapable()
    {
        return itemChanged != null;
    }

    /// <summary>
    /// Offers a new name to the rename check; a listener sets canceller.Cancel to refuse it.
    /// </summary>
    protected void OnBeforeRename(object sender, string name, Canceller canceller)
    {
        if (renaming != null)
        {
            renaming(sender, name, canceller);
        }
    }

    /// <summary>
    /// Offers the text of box to the rename check as the edited response's new name. Refused, the
    /// box shows the name again, with a beep; taken, the response has it. True when taken.
    /// </summary>
    protected bool Rename(TextBox box)
    {
        Canceller canceller = new Canceller(Canceller.TargetType.NameValidation, false);
        OnBeforeRename(this, box.Text, canceller);
        if (canceller.Cancel)
        {
            box.Text = editedResponse.Name;
            System.Media.SystemSounds.Beep.Play();
            return false;
        }
        editedResponse.Name = box.Text;
        return true;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddItemChangedHandler(ItemChangedHandler handler)
    {
        itemChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddItemAddedHandler(ItemAddedHandler handler)
    {
        itemAdded += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddItemRemovedHandler(ItemRemovedHandler handler)
    {
        itemRemoved += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddDataChangedHandler(EventHandler handler)
    {
        dataChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddRenameHandler(RenameHandler handler)
    {
        renaming += handler;
    }
}
