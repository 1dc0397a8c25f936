/*
 * Tutorial step that highlights a group of controls: Prepare registers the step's trigger and then
 * sets Area to the smallest screen rectangle that encloses every listed control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using telvevik;

namespace telvevik.pikabot.tutorials
{
    public class ControlsPage : EventTrigger
    {
        public Control[] Controls;

        /// <summary>
        /// Without a hook, the step is created with a null hook value and TriggerType.None.
        /// </summary>
        public ControlsPage(string Text, params Control[] Controls) : this(Text, null, TriggerType.None, Controls)
        {
        }

        public ControlsPage(string Text, object HookValue, TriggerType Hook, params Control[] Controls) : base(Text, Hook, HookValue)
        {
            this.Controls = Controls;
        }

        /// <summary>
        /// The first control sets the bounds and each later one widens them. For example, a control
        /// at (10, 20) sized 100 x 30 and one at (50, 40) sized 200 x 10 give an Area at (10, 20)
        /// sized 240 x 30. A null array leaves Area unchanged, and an empty one gives a zero-size
        /// rectangle at (0, 0).
        /// </summary>
        public virtual void Prepare()
        {
            base.RegisterTrigger();
            Point topLeft = new Point(0, 0);
            Point bottomRight = new Point(0, 0);
            if (Controls != null)
            {
                for (int i = 0; i < Controls.Length; i++)
                {
                    Point location = Core.GetScreenLocation(Controls[i]);
                    int left = location.X;
                    int top = location.Y;
                    int right = left + Controls[i].Width;
                    int bottom = top + Controls[i].Height;
                    if (i == 0)
                    {
                        topLeft = new Point(left, top);
                        bottomRight = new Point(right, bottom);
                    }
                    else
                    {
                        topLeft = new Point(Math.Min(topLeft.X, left), Math.Min(topLeft.Y, top));
                        bottomRight = new Point(Math.Max(bottomRight.X, right), Math.Max(bottomRight.Y, bottom));
                    }
                }
                Area = new Rectangle(topLeft, new Size(bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y));
            }
        }
    }
}
