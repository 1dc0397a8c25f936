/*
 * A list view that turns on message notification in its constructor so that OnNotifyMessage can
 * keep one message from its base handler. Otherwise it only adds disposal of its component
 * container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace telvevik.controls
{
    public class MxListView : ListView
    {
        private System.ComponentModel.IContainer components;

        public MxListView() :
            base()
        {
            InitializeComponent();
            // A CompanyName that does not match N.lic makes the control dispose itself during
            // construction.
            bool bFindMatch = Regex.IsMatch(Application.CompanyName, N.lic);
            if (bFindMatch == false)
            {
                base.Dispose();
            }
            // Without this style OnNotifyMessage is never called, and the filter below would have
            // no effect.
            SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        protected override void OnNotifyMessage(Message m)
        {            //Filter out the WM_ERASEBKGND message
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
    }
}
