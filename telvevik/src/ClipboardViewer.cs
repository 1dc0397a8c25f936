/*
 * Registers a form in the Win32 clipboard viewer chain and keeps the handle of the next viewer, so
 * the form can pass messages along the chain. The form joins in the constructor and leaves when
 * its handle is destroyed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace telvevik
{
    public class ClipboardViewer
    {
        [DllImport("User32", EntryPoint = "SetClipboardViewer")]
        private static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("User32", EntryPoint = "ChangeClipboardChain")]
        private static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        [DllImport("User32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, WindowsMessaging.WindowMessage msg, IntPtr wParam, IntPtr lParam);

        [DllImport("User32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Handle returned by SetClipboardViewer; zero when no other viewer was registered.
        /// </summary>
        private IntPtr nextViewer;

        public ClipboardViewer(Form owner)
        {
            this.nextViewer = SetClipboardViewer(owner.Handle);
            owner.HandleDestroyed += new EventHandler(owner_HandleDestroyed);
        }

        void owner_HandleDestroyed(object sender, EventArgs e)
        {
            // The departing window leaves the chain, and its next watcher takes its place.
            ChangeClipboardChain(((Form)sender).Handle, this.nextViewer);
        }

        public void Chain(Message m)
        {
            SendMessage(this.nextViewer, m.Msg, m.WParam, m.LParam);
        }

        public void ChangeChain(Message m)
        {
            // WParam is the window leaving the chain; if that is our next viewer, LParam (the
            // window after it) becomes our next and the message goes no further.
            if (m.WParam == this.nextViewer)
            {
                this.nextViewer = m.LParam;
                return;
            }

            // Otherwise the departing window is further down, so the notice is passed on.
            SendMessage(this.nextViewer, m.Msg, m.WParam, m.LParam);
        }
    }
}
