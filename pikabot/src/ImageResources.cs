/*
 * The program's images. Its icons and splash art are not part of this source: each is a blank
 * placeholder of the right size. The colour swatches of the message editor are filled with their
 * colour.
 */
using System.Drawing;

internal static class ImageResources
{
    private static Image Icon()
    {
        return new Bitmap(16, 16);
    }

    private static Image Swatch(Color color)
    {
        Bitmap swatch = new Bitmap(16, 16);
        using (Graphics g = Graphics.FromImage(swatch))
        {
            g.Clear(color);
        }
        return swatch;
    }

    internal static Image GetSplashScreen()
    {
        Bitmap splash = new Bitmap(400, 240);
        using (Graphics g = Graphics.FromImage(splash))
        {
            g.Clear(Color.Gainsboro);
        }
        return splash;
    }

    internal static Image NewIcon() { return Icon(); }
    internal static Image OpenIcon() { return Icon(); }
    internal static Image SaveIcon() { return Icon(); }
    internal static Image UndoIcon() { return Icon(); }
    internal static Image RedoIcon() { return Icon(); }
    internal static Image CutIcon() { return Icon(); }
    internal static Image CopyIcon() { return Icon(); }
    internal static Image PasteIcon() { return Icon(); }
    internal static Image FindIcon() { return Icon(); }
    internal static Image AddIcon() { return Icon(); }
    internal static Image RemoveIcon() { return Icon(); }
    internal static Image CopyItemIcon() { return Icon(); }
    internal static Image RenameIcon() { return Icon(); }
    internal static Image RefreshIcon() { return Icon(); }
    internal static Image RunIcon() { return Icon(); }
    internal static Image PauseIcon() { return Icon(); }
    internal static Image StopIcon() { return Icon(); }
    internal static Image RestartIcon() { return Icon(); }
    internal static Image Action1Icon() { return Icon(); }
    internal static Image Action2Icon() { return Icon(); }
    internal static Image Action3Icon() { return Icon(); }
    internal static Image Action4Icon() { return Icon(); }
    internal static Image Action5Icon() { return Icon(); }
    internal static Image LoadIcon() { return Icon(); }
    internal static Image ReloadResponsesIcon() { return Icon(); }
    internal static Image LogIcon() { return Icon(); }
    internal static Image ImportIcon() { return Icon(); }
    internal static Image HelpIcon() { return Icon(); }
    internal static Image UpIcon() { return Icon(); }
    internal static Image DownIcon() { return Icon(); }
    internal static Image MoveToTopIcon() { return Icon(); }
    internal static Image MoveToBottomIcon() { return Icon(); }

    internal static Image Bold { get { return Icon(); } }
    internal static Image Italic { get { return Icon(); } }
    internal static Image Underline { get { return Icon(); } }
    internal static Image FontColor { get { return Icon(); } }
    internal static Image DefaultFont { get { return Icon(); } }
    internal static Image Black { get { return Swatch(Color.Black); } }
    internal static Image Green { get { return Swatch(Color.Green); } }
    internal static Image Blue { get { return Swatch(Color.Blue); } }
    internal static Image Maroon { get { return Swatch(Color.Maroon); } }
    internal static Image Purple { get { return Swatch(Color.Purple); } }
    internal static Image Red { get { return Swatch(Color.Red); } }
    internal static Image Olive { get { return Swatch(Color.Olive); } }
    internal static Image Navy { get { return Swatch(Color.Navy); } }
    internal static Image Teal { get { return Swatch(Color.Teal); } }
    internal static Image Orange { get { return Swatch(Color.Orange); } }
}
