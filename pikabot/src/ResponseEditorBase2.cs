/*
 * The base of an editor whose response can change its type from a menu (the condition editor): the
 * menu, and the handler its entries go to.
 */
using Nevron.UI.WinForm.Controls;

public abstract class ResponseEditorBase2 : ResponseEditorBase
{
    protected NContextMenu ContextMenus = new NContextMenu();

    /// <summary>
    /// Takes the menu entry chosen and puts a response of that type in place of the edited one.
    /// </summary>
    protected abstract void _ChangeResponseType(object sender, CommandEventArgs e);
}
