/*
 * Turns a value into display text and selects the first combo box item with exactly that text, or
 * types the text in when no item matches.
 */
using System;
using System.Data;
using System.Linq.Expressions;
using System.Media;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Nevron.GraphicsCore;
using Nevron.Primitives;
using Nevron.UI;
using Nevron.UI.Controls.Binding;
using Nevron.UI.WinForm.Controls;

internal static class ComboBoxHelper
{
	public static void SetComboBoxDisplayValue(NComboBox comboBox, object value)
	{
		// Null exits early; ResetText clears the box and leaves the items untouched.
		if (value == null)
		{
			((Control)comboBox).ResetText();
			return;
		}
		// ToString is the fallback when none of the checks below matches, e.g. an int 5 shows as
		// 5.
		string text = value.ToString();
		if (telvevik.Core.CheckAncestor(value, typeof(Enum)))
		{
			text = telvevik.Core.EnumToString(value);
		}
		else
		{
			if (telvevik.Core.CheckAncestor(value, typeof(telvevik.pikabot.botengine.Response)))
			{
				text = ((telvevik.pikabot.botengine.Response)value).Name;
			}
			else
			{
				if (telvevik.Core.CheckAncestor(value, typeof(DateTime)))
				{
					// Only the date part is shown, in the current culture's short format.
					text = ((DateTime)value).ToShortDateString();
				}
				else
				{
					if (telvevik.Core.CheckAncestor(value, typeof(TimeSpan)))
					{
						text = ((TimeSpan)value).ToString();
					}
					else
					{
						if (telvevik.Core.CheckAncestor(value, typeof(bool)))
						{
							// Both texts come from resources, so bool items in the list match only
							// if they use the same strings.
							text = (((bool)value) ? ResourceStringLoader.GetString(-1425466335) : ResourceStringLoader.GetString(-1425466324));
						}
						else
						{
							if (telvevik.Core.CheckAncestor(value, typeof(telvevik.pikabot.botengine.Trigger.EffectStatement.DelayValue)))
							{
								text = ((telvevik.pikabot.botengine.Trigger.EffectStatement.DelayValue)value).ToString();
							}
						}
					}
				}
			}
		}
		// The comparison is ordinal and case-sensitive; with duplicate texts the earliest item is
		// selected.
		for (int index = 0; index < comboBox.Items.Count; index++)
		{
			if (comboBox.Items[index].Text == text)
			{
				comboBox.SelectedItem = comboBox.Items[index];
				return;
			}
		}
		((Control)comboBox).Text = text;
	}
}
