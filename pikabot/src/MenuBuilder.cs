/*
 * Builds a nested menu from the response tree that FriendlyNameManager generates for a type, with
 * one command per node and the same click handler on all of them. Each level is kept sorted by
 * group ID and then by text, and the first command of each group has BeginGroup set so a separator
 * is drawn before it.
 */
using System;
using telvevik.pikabot.botengine;
using telvevik.pikabot.botengine.conditions;
using Nevron.UI.WinForm.Controls;

public static class MenuBuilder
{
    public static void PopulateMenu(System.Type t, NCommandCollection o, CommandEventHandler clicker)
    {
        ResponseTreeNode tree = FriendlyNameManager.GenerateTree(t);
        DoAddCommandsFromType(o, tree, clicker);
    }
    /// <summary>
    /// Precondition: every command already in o must have an int Tag, because the backward scan
    /// casts it.
    /// </summary>
    private static void DoAddCommandsFromType(NCommandCollection o, ResponseTreeNode parent, CommandEventHandler clicker)
    {
        foreach (ResponseTreeNode n in parent.Nodes)
        {
            int t = FriendlyNameManager.GetGroupID(n.Type);
            NCommand no = new NCommand();
            no.Properties.Tag = t;
            no.Properties.Text = FriendlyNameManager.GetFriendlyText(n.Type);
            no.Properties.TooltipText = FriendlyNameManager.GetFriendlyName(n.Type);
            no.Click += clicker;
            int index = -1;
            bool d = false;
            int last = -1;
            index = o.Count - 1;
            // Scans from the end to find where the new command goes. Example: in [A(1), C(1)],
            // adding B(1) skips C because it sorts after B and records it in last; A does not sort
            // after B, so B is inserted between them.
            for (; index > -1; index--)
            {
                NCommand comp = o[index];
                int comp_t = (int)comp.Properties.Tag;
                if (comp_t == t)
                {
                    if (comp.Properties.Text.CompareTo(no.Properties.Text) > 0)
                    {
                        d = true;
                        last = index;
                        continue;
                    }
                    else
                    {
                        o.Insert(index + 1, no);
                        break;
                    }
                }
                else if (comp_t < t)
                {
                    if (d)
                    {
                        // The new command now heads its group, so the previous head gives up its
                        // separator.
                        o[last].Properties.BeginGroup = false;
                    }

                    o.Insert(index + 1, no);
                    no.Properties.BeginGroup = true;
                    break;
                }
            }
            if (index == -1)
            {
                if (o.Count != 0)
                {
                    no.Properties.BeginGroup = true;
                    o[0].Properties.BeginGroup = true;
                }
                if (d)
                {
                    o[last].Properties.BeginGroup = false;
                }
                o.Insert(0, no);
            }
            // The node's children become this command's submenu, sorted the same way.
            DoAddCommandsFromType(no.Commands, n, clicker);
        }
    }
}
