/*
 * Runs a Trial's check at start: the days left are shown over the splash window, and an ended trial
 * is reported and refused. The program publishes its manager through Default.
 */
using System.Drawing;
using System.Windows.Forms;

namespace telvevik.Evaluation
{
    public class TrialManager
    {
        public static TrialManager Default;

        public readonly Trial trial;
        private readonly Control splash;

        public TrialManager(Control splash, Trial t)
        {
            this.splash = splash;
            this.trial = t;
        }

        /// <summary>
        /// True while the trial runs; false, after telling the user, once it is over.
        /// </summary>
        public bool CheckRegistration()
        {
            int left = this.trial.DaysLeft;
            if (left <= 0)
            {
                MessageBox.Show(string.Format("The {0}-day trial of {1} is over.", this.trial.Days, this.trial.Name), this.trial.Name, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            if (this.splash != null)
            {
                Label notice = new Label();
                notice.Text = string.Format("Trial: {0} of {1} days left", left, this.trial.Days);
                notice.Dock = DockStyle.Bottom;
                notice.TextAlign = ContentAlignment.MiddleCenter;
                notice.ForeColor = Color.White;
                notice.BackColor = Color.FromArgb(64, 64, 64);
                this.splash.Controls.Add(notice);
                notice.Refresh();
            }
            return true;
        }
    }
}
