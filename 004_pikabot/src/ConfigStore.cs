/*
 * The tutorial window (Help > Links). Its steps come with the tutorials issue; for now it shows
 * nothing but the controls the tutorial steps reach.
 */
using System;
using System.Windows.Forms;

internal sealed class ConfigStore : Form
{
    internal sealed class SearchArgs
    {
    }

    internal sealed class BlinkButton : Button
    {
        internal void Blink()
        {
        }
    }

    internal BlinkButton btn_Myself = new BlinkButton();
    internal CheckBox cmb_Action = new CheckBox();

    public ConfigStore(SearchArgs args)
    {
    }

    internal void SetDefaults()
    {
    }

    internal void ExecActions(object sender, EventArgs e)
    {
    }
}
