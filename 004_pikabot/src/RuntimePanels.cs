/*
 * The panels of the main window's runtime tabs, which show the running engine. They come with the
 * issue that runs the bots from the main window.
 */
using System.Windows.Forms;

internal sealed class KeyHandlerPanel : Panel
{
    internal void HandleKeyDown(object sender, KeyEventArgs e)
    {
    }
}
